/*
 * Drives the level selection screen (level 2). The ten-passenger mode always opens level 3 and
 * resets Mode and MaxEarning. The time mode shows a locked dialog until Unlock is "yes", and then
 * opens level 4. Back opens the menu.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	[Fact]
	public void Ten_passenger_mode_opens_level_3()
	{
		Game.Open(2, ("MaxEarning", 1), ("Mode", 1));
		Player.Click(250, 240);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("Mode", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("MaxEarning", -1));
		Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
	}

	[Fact]
	public void Time_mode_is_locked_until_a_ten_passenger_game_is_won()
	{
		Game.Open(2);
		Player.Click(550, 240);
		Player.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Game.Drew("Dialogs/Dialog_Level_Locked"));
		Player.Click(250, 240);
		// While the locked dialog is up, the ten-passenger button does nothing.
		Assert.Equal(2, Application.loadedLevel);
		Player.Click(350, 280);
		Player.Frame();
		Assert.False(Game.Drew("Dialog_Level_Locked"));
		Assert.Contains("play Sounds/click", Game.Log);
		PlayerPrefs.SetString("Unlock", "yes");
		Player.Click(550, 240);
		Assert.Equal(4, Application.loadedLevel);
		// Opening the time mode stores MaxEarning 1 and levelno 4.
		Assert.Equal(1, PlayerPrefs.GetInt("MaxEarning"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelno"));
	}

	[Fact]
	public void Back_opens_the_menu()
	{
		Game.Open(2);
		Player.Click(80, 60);
		Assert.Equal(0, Application.loadedLevel);
	}
}
