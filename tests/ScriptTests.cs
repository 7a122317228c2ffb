/*
 * Tests coin, collision, light and button scripts within a round by driving the taxi, stepping
 * frames and checking the game log, shown objects and component values.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
	static CoinScript Coin()
	{
		GameObject parent = new GameObject("coin");
		parent.AddComponent(typeof(Animation));
		GameObject coin = new GameObject("coin face");
		coin.transform.parent = parent.transform;
		coin.transform.localPosition = new Vector3(0, 1, 5);
		((Collider)coin.AddComponent(typeof(Collider))).isTrigger = true;
		CoinScript script = (CoinScript)coin.AddComponent(typeof(CoinScript));
		script.IsRotate = true;
		return script;
	}

	[Fact]
	public void A_coin_spins_and_the_taxi_grabs_it_or_its_timer_takes_it_away()
	{
		Game.Round(3);
		CoinScript coin = Coin();
		int ticks = 0;
		coin.Coin_Tick += q => ticks += q;
		Player.Frames(5);
		// A nonzero x in the forward direction after five frames shows the coin has turned from
		// its starting heading.
		Assert.NotEqual(0f, coin.transform.TransformDirection(Vector3.forward).x);
		Assert.Equal(0, ticks);
		Game.Drive(10);
		Assert.Equal(1, ticks);
		Assert.Contains("animation CoinCollisionAnimation on coin", Game.Log);
		Assert.Contains("play Sounds/CoinGrab", Game.Log);
		Player.Frames(120);
		Assert.False(Game.Shown("coin face"));

		Game.Round(3);
		coin = Coin();
		// At x 50 the taxi does not reach the coin, so only the attached timer removes it: still
		// shown after 45 frames, gone after 10 more.
		coin.transform.localPosition = new Vector3(50, 0, 0);
		Player.Frame();
		Timer timer = (Timer)GameObject.Find("light").AddComponent(typeof(Timer));
		coin.SetTimer(timer);
		Player.Frames(45);
		Assert.True(Game.Shown("coin"));
		Player.Frames(10);
		Assert.False(Game.Shown("coin") || Game.Shown("coin face"));
	}

	[Fact]
	public void CollisionDetection_logs_the_taxis_contacts()
	{
		Game.Round(3);
		Game.Drive(70);
		Assert.Contains("taxi1     Cars     passenger1    Untagged", Game.Log);
		// Exit Stay is expected only after the further Drive(40), so this check confirms it is not
		// logged early.
		Assert.DoesNotContain("Exit Stay", Game.Log);
		Game.Drive(40);
		Assert.Contains("Exit Stay", Game.Log);
	}

	[Fact]
	public void Lightcontrol_fades_the_light_in_up_to_0_9()
	{
		Game.Round(3);
		Light light = GameObject.Find("light").GetComponent<Light>();
		Assert.InRange(light.intensity, 0.001f, 0.01f);
		// After 1000 frames the intensity has risen from near zero to just above 0.9.
		Player.Frames(1000);
		Assert.InRange(light.intensity, 0.9f, 0.902f);
	}

	[Fact]
	public void Check_logs_works_when_the_Mainmenu_button_is_pressed()
	{
		Game.Round(3);
		Player.Click(760, 60);
		Player.Frame();
		Player.Click(400, 260);
		Assert.Contains("works", Game.Log);
	}
}
