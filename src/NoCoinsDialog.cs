/*
 * A modal dialog that is not a component: its owner calls OnGUI from its own OnGUI and toggles it
 * with Show and Hide. While shown, it dims the whole screen, draws the dialog texture centred, and
 * offers Later and More Coins buttons whose clicks raise the two events.
 */
using UnityEngine;

public class NoCoinsDialog
{
	GUISkin button_later, button_moreCoins;
	Texture2D dialog, bg_transparent;
	public bool isShown;
	Rect rect;

	public NoCoinsDialog()
	{
		dialog = (Texture2D)Resources.Load("Dialogs/Dialog_No_Coins", typeof(Texture2D));
		bg_transparent = (Texture2D)Resources.Load("bg_transparent", typeof(Texture2D));
		button_later = (GUISkin)Resources.Load("GUISkins/Selection Screens/Button_Later", typeof(GUISkin));
		button_moreCoins = (GUISkin)Resources.Load("GUISkins/Selection Screens/Button_MoreCoins", typeof(GUISkin));
		// The rect is computed once, from the screen size at construction; a 400x240 texture on an
		// 800x480 screen gives (200, 120, 400, 240).
		rect = new Rect(Screen.width / 2 - Utils.getX(dialog.width) / 2f, Screen.height / 2 - Utils.getY(dialog.height) / 2f, Utils.getX(dialog.width), Utils.getY(dialog.height));
	}

	public event OnClickEvent NoCoins_Button_Later_OnClick;
	public delegate void OnClickEvent();

	public event OnClickEvent NoCoins_Button_Morecoins_OnClick;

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
			GUI.skin = button_later;
			if (GUI.Button(new Rect(Utils.getX(250), Utils.getY(260), Utils.getX(button_later.button.active.background.width), Utils.getY(button_later.button.active.background.height)), string.Empty))
			{
				// Both events are raised without a null check, so each one needs a subscriber
				// before Show is called.
				NoCoins_Button_Later_OnClick();
			}
			GUI.skin = button_moreCoins;
			if (GUI.Button(new Rect(Utils.getX(450), Utils.getY(260), Utils.getX(button_moreCoins.button.active.background.width), Utils.getY(button_moreCoins.button.active.background.height)), string.Empty))
			{
				NoCoins_Button_Morecoins_OnClick();
			}
		}
	}
}
