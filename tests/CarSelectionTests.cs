/*
 * Drives the car selection level (level 1) with clicks and frames, then checks what it draws and
 * what it stores. Paging between taxis slides before the new car's bars, price and lock appear.
 * Unlocking trades rupees for a car flag. Play saves the chosen car's stats and opens level 2, or
 * asks to unlock a locked car. checkCarUnlock picks the dearest locked car that the cash covers.
 */
using UnityEngine;
using Xunit;

public class CarSelectionTests
{
	[Fact]
	public void Next_and_prev_switch_the_car_its_bars_price_and_lock()
	{
		Game.Open(1);
		Player.Frames(60);
		Assert.True(Game.Drew("texture CarSelection/bar_steering (80,324.4,10,50)"));
		Player.Click(750, 300);
		Player.Frames(25);
		// At 25 frames the slide is under way, so neither car's steering bar is drawn.
		Assert.False(Game.Drew("(80,324.4,10,50)") || Game.Drew("(80,324.4,25,50)"));
		Player.Frames(35);
		Assert.True(Game.Shown("taxi2") && !Game.Shown("taxi1"));
		Assert.True(Game.Drew("texture CarSelection/bar_steering (80,324.4,25,50)"));
		Assert.True(Game.Drew("texture CarSelection/bar_steering (80,370.4,15,50)"));
		Assert.True(Game.Drew("label \" 100\""));
		// taxi2 starts locked, so the lock art and the unlock button at (460,210) appear.
		Assert.True(Game.Drew("texture CarSelection/lock ") && Game.Drew("button (460,210,100,50)"));
		Player.Click(300, 300);
		Player.Frame();
		Assert.True(Game.Shown("taxi1") && !Game.Drew("CarSelection/lock "));
	}

	[Fact]
	public void Yes_with_enough_rupees_unlocks_the_car_and_takes_its_price()
	{
		Game.Open(1, ("rupees", 150));
		Player.Click(750, 300);
		Player.Click(500, 230);
		Player.Frame();
		// While the unlock dialog is up, the other selection buttons draw disabled.
		Assert.True(Game.Drew("Dialogs/Dialog_Unlock_Car") && Game.Drew("button (710,280,100,50) disabled"));
		Player.Click(270, 280);
		Player.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		// 150 rupees less taxi2's price of 100 leaves 50.
		Assert.Equal(50, PlayerPrefs.GetInt("rupees"));
		Assert.True(Game.Drew("label \"50\"") && !Game.Drew("CarSelection/lock ") && !Game.Drew("disabled"));
	}

	[Fact]
	public void Too_few_rupees_show_not_enough_cash_whose_OK_closes_it_and_No_closes_the_unlock()
	{
		Game.Open(1, ("rupees", 50));
		Player.Click(750, 300);
		Player.Click(500, 230);
		// Yes with 50 rupees cannot pay 100, so the not-enough-cash notice opens over the unlock
		// dialog.
		Player.Click(270, 280);
		Player.Frame();
		Assert.True(Game.Drew("Dialogs/Dialog_Not_Enough_Cash"));
		Player.Click(400, 320);
		Player.Frame();
		Assert.False(Game.Drew("Not_Enough_Cash") || Game.Drew("disabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("car2"));
		Player.Click(500, 230);
		Player.Click(470, 280);
		Player.Frame();
		Assert.False(Game.Drew("Dialog_Unlock_Car") || Game.Drew("disabled"));
		Assert.Equal(50, PlayerPrefs.GetInt("rupees"));
	}

	[Fact]
	public void Play_saves_an_unlocked_car_and_opens_level_selection_but_a_locked_one_asks_to_unlock()
	{
		Game.Open(1, ("car3", 1));
		// Only car3 is unlocked, so one Next reaches the locked taxi2 and Play asks to unlock it;
		// No and another Next reach taxi3.
		Player.Click(750, 300);
		Player.Click(680, 400);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Game.Drew("Dialog_Unlock_Car"));
		Player.Click(470, 280);
		Player.Click(750, 300);
		Player.Click(680, 400);
		Assert.Equal(2, Application.loadedLevel);
		// The saved car index is zero-based, so taxi3 is stored as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("currentcar"));
		Assert.Equal("taxi3", PlayerPrefs.GetString("selected_car"));
		Assert.Equal(28, PlayerPrefs.GetInt("steer"));
		Assert.Equal(65, PlayerPrefs.GetInt("engine"));
		Assert.Equal(0, PlayerPrefs.GetInt("fourwheeldrive", -1));
	}

	[Fact]
	public void Back_slides_the_loading_panel_then_opens_the_menu_and_Escape_opens_it()
	{
		Game.Open(1);
		Player.Click(320, 400);
		Player.Frames(25);
		Assert.True(Game.Shown("loading"));
		// After 25 of the slide's frames, the loading panel is partway in and level 1 is still
		// loaded.
		Assert.InRange(GameObject.Find("loading").transform.position.x, 0.5f, 1.5f);
		Assert.Equal(1, Application.loadedLevel);
		Player.Frames(30);
		Assert.Equal(0, Application.loadedLevel);
		Game.Open(1);
		Player.Key("Escape");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void CheckCarUnlock_gives_the_dearest_locked_car_the_cash_buys()
	{
		Game.Open(1);
		Assert.Equal("taxi3", CarSelectionSceneScript.checkCarUnlock(250, 0));
		// taxi3's price (200) and its steering are stored for the caller next to the returned
		// name.
		Assert.Equal(200, PlayerPrefs.GetInt("checkCarUnlock_Cash"));
		Assert.Equal(28, PlayerPrefs.GetInt("checkCarUnlock_steer"));
		Assert.Equal("taxi2", CarSelectionSceneScript.checkCarUnlock(150, 0));
		PlayerPrefs.SetInt("car3", 1);
		Assert.Equal("taxi2", CarSelectionSceneScript.checkCarUnlock(250, 0));
		PlayerPrefs.SetInt("car2", 1);
		// With both cars unlocked, nothing is returned and the stored name is cleared to empty.
		Assert.Equal("", CarSelectionSceneScript.checkCarUnlock(250, 0));
		Assert.Equal("", PlayerPrefs.GetString("checkCarUnlock_Name"));
	}
}
