/*
 * Asks whether to unlock a car, drawn only when its owner forwards OnGUI; isShown, set by Show and
 * Hide, gates all drawing. The Yes and No buttons sit at design x 250 and 450, y 260, each sized
 * from its skin's active background, and raise the matching events.
 */
using UnityEngine;

public class UnlockCarDialog
{
	GUISkin button_yes, button_no;
	Texture2D dialog, bg_transparent;
	public bool isShown;
	Rect rect;

	public UnlockCarDialog()
	{
		dialog = (Texture2D)Resources.Load("Dialogs/Dialog_Unlock_Car", typeof(Texture2D));
		bg_transparent = (Texture2D)Resources.Load("bg_transparent", typeof(Texture2D));
		button_yes = (GUISkin)Resources.Load("GUISkins/Selection Screens/Button_Yes", typeof(GUISkin));
		button_no = (GUISkin)Resources.Load("GUISkins/Selection Screens/Button_No", typeof(GUISkin));
		rect = new Rect(Screen.width / 2 - Utils.getX(dialog.width) / 2f, Screen.height / 2 - Utils.getY(dialog.height) / 2f, Utils.getX(dialog.width), Utils.getY(dialog.height));
	}

	public event OnClickEvent UnlockCar_Yes_OnClick;
	public delegate void OnClickEvent();

	public event OnClickEvent UnlockCar_No_OnClick;

	public void Show()
	{
		isShown = true;
	}

	public void Hide()
	{
		isShown = false;
	}

	public void OnGUI()
	{
		if (isShown)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg_transparent);
			GUI.DrawTexture(rect, dialog);
			GUI.skin = button_yes;
			// On an 800x480 screen getX and getY return their input, so a 120x50 background puts
			// Yes at (250, 260, 120, 50).
			if (GUI.Button(new Rect(Utils.getX(250), Utils.getY(260), Utils.getX(button_yes.button.active.background.width), Utils.getY(button_yes.button.active.background.height)), string.Empty))
			{
				UnlockCar_Yes_OnClick();
			}
			GUI.skin = button_no;
			if (GUI.Button(new Rect(Utils.getX(450), Utils.getY(260), Utils.getX(button_no.button.active.background.width), Utils.getY(button_no.button.active.background.height)), string.Empty))
			{
				UnlockCar_No_OnClick();
			}
		}
	}
}
