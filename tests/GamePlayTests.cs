/*
 * Plays rounds of the ten-passenger mode (level 3) and the time mode (level 4) opened with engine
 * 65 and steer 20. The tests cover driving, the HUD clock, picking up and dropping passengers,
 * pausing, the exit and restart prompts, game over, and the Android plug-in calls. The frame
 * counts imply 0.02 s a frame: 50 frames move the taxi 13 units and advance the clock one second.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	[Fact]
	public void A_round_starts_with_taxi1_followed_and_the_HUD()
	{
		Game.Round(3);
		Assert.True(Game.Shown("taxi1") && !Game.Shown("taxi2") && !Game.Shown("taxi3"));
		Assert.True(Game.Drew("label \"0\"") && Game.Drew("label \"10\"") && Game.Drew("button (745,40,90,45)"));
		Assert.True(Game.Drew("label \"0/900\""));
		Game.Drive(50);
		// The camera follows the taxi ten units behind it along z.
		Assert.Equal(Game.Z("taxi1") - 10, Game.Z("Main Camera"), 3);
		Player.Frames(100);
		// 152 frames since opening, including Open's two, make 3.04 s, shown as 3 of the round's
		// 900.
		Assert.True(Game.Drew("label \"3/900\""));
		Game.Round(4);
		// The time mode's clock runs to 100 instead.
		Assert.True(Game.Drew("/100\""));
	}

	[Fact]
	public void Throttle_and_steering_move_taxi1_at_the_chosen_engine_and_steer()
	{
		Game.Round(3);
		Game.Drive(50);
		Assert.Equal(13f, Game.Z("taxi1"), 2);
		Player.Axis("Horizontal", 1);
		Player.Frames(45);
		Player.Axis("Horizontal", 0);
		Game.Drive(10);
		Vector3 p = GameObject.Find("taxi1").transform.position;
		// steer 20 gives Rotation a rate of 40 degrees a second. 45 frames of full turn (0.9 s)
		// therefore face the taxi 36 degrees off z, and the next 10 frames at 13 units a second
		// move it 2.6 along that heading.
		Assert.Equal(2.6 * System.Math.Sin(0.9 * 40 * System.Math.PI / 180), p.x, 2);
		Assert.Equal(13 + 2.6 * System.Math.Cos(0.9 * 40 * System.Math.PI / 180), p.z, 2);
	}

	[Fact]
	public void Holding_over_a_passenger_takes_them_in_and_opens_their_destination()
	{
		Game.Round(3);
		Game.Drive(77);
		// Holding over the passenger shows the loading bar; about 200 frames later the walker
		// animation plays and the passenger is replaced by destination1 and its indicator.
		Player.Frames(100);
		Assert.True(Game.Drew("texture GamePlay/loading2"));
		Player.Frames(200);
		Assert.Contains("animation walking animation on walker", Game.Log);
		Assert.True(Game.Shown("indicate") && Game.Shown("destination1"));
		Assert.False(Game.Shown("passenger1") || Game.Shown("destination2"));
	}

	[Fact]
	public void Holding_over_the_destination_drops_off_and_pays()
	{
		Game.Round(3);
		Game.Stop();
		Game.Stop();
		// Each drop in this mode pays 10 rupees and counts the passengers left down from 10.
		Assert.Equal(10, PlayerPrefs.GetInt("rupees"));
		Assert.Equal(9, PlayerPrefs.GetInt("passengers"));
		Assert.Equal(1, PlayerPrefs.GetInt("RemainingCustomer"));
		Assert.False(Game.Shown("destination1") || Game.Shown("indicate"));
		Assert.True(Game.Shown("MoneyIndication"));
		Game.Stop();
		Game.Stop();
		Assert.Equal(20, PlayerPrefs.GetInt("rupees"));
		Assert.Equal(8, PlayerPrefs.GetInt("passengers"));
	}

	[Fact]
	public void The_clock_reaching_its_end_opens_the_time_up_dialog_after_the_warning()
	{
		Game.Round(4);
		GameTimer.UniversalTime = 0;
		// With the clock zeroed, the warning appears between 3992 and 4012 frames since opening
		// (about 80 s), and time runs out before 100 s.
		Player.Frames(3990);
		Assert.False(Game.Shown("warning"));
		Player.Frames(20);
		Assert.True(Game.Shown("warning"));
		Player.Frames(1000);
		Assert.True(Game.Drew("texture Game Over/timeup dialog"));
		Assert.Contains("play Sounds/fail", Game.Log);
	}

	[Fact]
	public void Pause_holds_the_car_and_clock_and_Resume_goes_on()
	{
		Game.Round(3);
		Player.Frames(100);
		Player.Click(760, 60);
		Player.Frame();
		Assert.True(Game.Shown("resume") && Game.Shown("Mainmenu") && Game.Shown("restart"));
		Game.Drive(200);
		// Paused for 200 frames, the taxi stays at z 0 and the clock stays at 2 s (102 frames).
		Assert.Equal(0f, Game.Z("taxi1"));
		Assert.True(Game.Drew("label \"2/900\""));
		Player.Click(400, 180);
		Player.Frame();
		Assert.False(Game.Shown("resume"));
		Game.Drive(100);
		// Resumed, 100 frames add 2 s to the clock and 26 units to the taxi's z.
		Assert.Equal(26f, Game.Z("taxi1"), 2);
		Assert.True(Game.Drew("label \"4/900\""));
	}

	[Fact]
	public void Main_menu_asks_to_exit_No_returns_and_Yes_opens_the_menu()
	{
		Game.Round(3);
		Player.Click(760, 60);
		Player.Frame();
		Player.Click(400, 260);
		Player.Frame();
		Assert.True(Game.Drew("Dialogs/Dialog_Exit") && !Game.Shown("resume"));
		Player.Click(470, 280);
		Player.Frame();
		Assert.True(Game.Shown("resume") && !Game.Drew("Dialog_Exit"));
		Player.Click(400, 260);
		Player.Click(270, 280);
		// Yes on the exit prompt opens the menu and sets rateus to 1 and ad_flag to 2.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("rateus"));
		Assert.Equal(2, PlayerPrefs.GetInt("ad_flag"));
	}

	[Fact]
	public void Restart_asks_No_returns_and_Yes_reloads_the_level()
	{
		Game.Round(4);
		Player.Click(760, 60);
		Player.Frame();
		Player.Click(400, 340);
		Player.Frame();
		Assert.True(Game.Drew("Dialogs/Dialog_Restart") && !Game.Shown("resume"));
		Player.Click(470, 280);
		Player.Frame();
		Assert.True(Game.Shown("resume") && !Game.Drew("Dialog_Restart"));
		Player.Click(400, 340);
		Player.Click(270, 280);
		// level 4 is loaded once by Open and once more by Yes on the restart prompt.
		Assert.Equal(2, Game.Log.FindAll(l => l == "level 4").Count);
	}

	[Fact]
	public void The_last_drop_ends_the_round_with_the_game_over_dialog_and_its_buttons()
	{
		Game.Round(3);
		// With one passenger left, the second Stop makes the last drop and ends the round.
		PlayerPrefs.SetInt("passengers", 1);
		Game.Stop();
		Game.Stop();
		Assert.True(Game.Drew("texture Game Over/gamecomplete dialog"));
		Assert.True(Game.Drew("label \"10\"") && Game.Drew("label \"1\"") && Game.Drew(" sec\""));
		Assert.Equal("yes", PlayerPrefs.GetString("Unlock"));
		Game.Log.Clear();
		Player.Click(490, 190);
		// The first game-over button only plays the click sound; the next click, at (280,280),
		// reloads level 3.
		Assert.Equal(new[] { "play Sounds/click" }, Game.Log);
		Player.Click(280, 280);
		Assert.Contains("level 3", Game.Log);
		Player.Frame();
		PlayerPrefs.SetInt("passengers", 1);
		Game.Stop();
		Game.Stop();
		// After a second game over, the button at (470,280) opens the menu.
		Player.Click(470, 280);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void On_Android_choices_are_logged_through_Flurry_and_ads_and_sign_in_reach_their_plug_ins()
	{
		Game.Open(1);
		Application.platform = RuntimePlatform.Android;
		Player.Click(680, 400);
		Player.Frame();
		Player.Click(250, 240);
		Player.Frame();
		Player.Click(760, 60);
		Assert.Contains("com.flurry.android.FlurryAgent.logEvent(taxi1)", Game.Log);
		Assert.Contains("com.flurry.android.FlurryAgent.logEvent(10 Passengers Mode)", Game.Log);
		Assert.Contains("Chartboost.CBBinding.ShowAdMobInterstitial()", Game.Log);
		Assert.Contains("StartApp.StartAppWrapper.showAd()", Game.Log);
		Game.Round(3);
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.SetInt("passengers", 1);
		Game.Stop();
		Game.Stop();
		Player.Click(490, 190);
		Assert.Contains("Chartboost.CBBinding.showInterstitial(dutytaxi)", Game.Log);
		Assert.Contains("GooglePlayCenterWrapper.beginSignIn()", Game.Log);
	}

	[Fact]
	public void In_time_mode_a_pick_up_restarts_the_clock_a_drop_pays_15_and_the_last_leaves_the_mode_locked()
	{
		Game.Round(4);
		Player.Frames(1000);
		// 1002 frames make about 20 s of the 100; a pick-up then resets the clock to 0.
		Assert.True(Game.Drew("label \"20/100\""));
		Game.Stop();
		Assert.True(Game.Drew("label \"0/100\""));
		PlayerPrefs.SetInt("passengers", 1);
		Game.Stop();
		// A drop in time mode pays 15. Ending this round does not set Unlock.
		Assert.Equal(15, PlayerPrefs.GetInt("rupees"));
		Assert.True(Game.Drew("texture Game Over/gamecomplete dialog"));
		Assert.Equal("", PlayerPrefs.GetString("Unlock"));
	}
}
