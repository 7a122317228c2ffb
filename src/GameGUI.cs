/*
 * Draws the in-game HUD with Unity's immediate-mode GUI: a pause button and two field backgrounds,
 * all loaded from Resources in the constructor. OnGUI disables input while GamePlayScript's static
 * pause or game-over flag is set. It raises MainMenu_Button_Pause_OnClick when the button is
 * pressed and restores GUI.enabled at the end. Positions and sizes are scaled through Utils.getX
 * and Utils.getY.
 */
using UnityEngine;

public class GameGUI
{
	public GUISkin skin_gameplay_button_pause;

	public Texture2D texture_gameplay_field_coin, texture_gameplay_field_cash;

	public int timer_offsetX;

	public GameGUI()
	{
		skin_gameplay_button_pause = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Pause", typeof(GUISkin));

		texture_gameplay_field_coin = (Texture2D)Resources.Load("GamePlay/field_coin", typeof(Texture2D));
		texture_gameplay_field_cash = (Texture2D)Resources.Load("GamePlay/field_score", typeof(Texture2D));
	}

	public event OnClickEvent MainMenu_Button_Pause_OnClick;
	public delegate void OnClickEvent();

	public void OnGUI()
	{
		if (GamePlayScript.isGamePaused || GamePlayScript.isGameOver)
		{
			GUI.enabled = false;
		}
		else
		{
			GUI.enabled = true;
		}


		if (DrawButton(Utils.getX(745), Utils.getY(40), skin_gameplay_button_pause, -10, -10))
		{
			// The event is invoked directly, so it needs at least one subscriber by the time the
			// button is pressed.
			MainMenu_Button_Pause_OnClick();
		}

		DrawBackground(Utils.getX(0), Utils.getY(60), texture_gameplay_field_cash, -5, -5);
		DrawBackground(Utils.getX(0), Utils.getY(113), texture_gameplay_field_coin, -5, -5);

		// This resets the flag so that GUI code drawn after this pass is not left disabled.
		GUI.enabled = true;
	}

	bool DrawButton(float x, float y, GUISkin skin_)
	{
		GUI.skin = skin_;
		return GUI.Button(new Rect(x, y, skin_.button.normal.background.width, skin_.button.normal.background.height), string.Empty);
	}
	void DrawBackground(float x, float y, Texture2D texture_)
	{
		GUI.DrawTexture(new Rect(x, y, texture_.width, texture_.height), texture_);
	}

	bool DrawButton(float x, float y, GUISkin skin_, float offsetX, float offsetY)
	{
		// Offsets are percentages of the native texture size. For example, a 100-pixel-wide
		// background with offsetX -10 gives offsetX -10, so 90 is passed to Utils.getX.
		offsetX = skin_.button.normal.background.width * (offsetX / 100);
		offsetY = skin_.button.normal.background.height * (offsetY / 100);
		GUI.skin = skin_;
		return GUI.Button(new Rect(x, y, Utils.getX(skin_.button.normal.background.width + offsetX), Utils.getY(skin_.button.normal.background.height + offsetY)), string.Empty);
	}
	void DrawBackground(float x, float y, Texture2D texture_, float offsetX, float offsetY)
	{
		// This uses the same percentage rule as the button overload, here applied to the texture's
		// own width and height.
		offsetX = texture_.width * (offsetX / 100);
		offsetY = texture_.height * (offsetY / 100);
		GUI.DrawTexture(new Rect(x, y, Utils.getX(texture_.width + offsetX), Utils.getY(texture_.height + offsetY)), texture_);
	}
}
