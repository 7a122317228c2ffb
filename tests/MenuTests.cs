/*
 * Tests the main menu by opening a scene or finishing a round, clicking screen points, stepping
 * frames, and checking the loaded level, logged sounds, drawn items and the stored rateus value.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Play_opens_car_selection()
	{
		Game.Open(0);
		Player.Click(400, 320);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("play Sounds/click", Game.Log);
	}

	[Fact]
	public void Rate_us_shows_after_a_return_from_game_play_and_Sure_stops_it()
	{
		Game.Round(3);
		Player.Click(760, 60);
		Player.Frame();
		Player.Click(400, 260);
		Player.Click(270, 280);
		Player.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Game.Drew("Dialogs/Dialog_Rateus"));
		Assert.True(Game.Drew("button (350,300,100,50) disabled"));
		Player.Click(260, 270);
		Player.Frame();
		Assert.Equal(-1, PlayerPrefs.GetInt("rateus"));
		Assert.False(Game.Drew("Dialog_Rateus"));
		Assert.True(Game.Drew("button (350,300,100,50)") && !Game.Drew("disabled"));
	}

	[Fact]
	public void Rate_us_Not_now_closes_it_and_a_rating_never_asks_again()
	{
		// Seeded with rateus 2, the click at (500,270) hides the dialog and leaves 2 stored;
		// seeded with -1, the dialog is not drawn at all.
		Game.Open(0, ("rateus", 2));
		Player.Click(500, 270);
		Player.Frame();
		Assert.False(Game.Drew("Dialog_Rateus"));
		Assert.Equal(2, PlayerPrefs.GetInt("rateus"));
		Game.Open(0, ("rateus", -1));
		Assert.False(Game.Drew("Dialog_Rateus"));
	}
}
