/*
 * Modal notice drawn over a full-screen translucent backdrop, with one centred dialog and an OK
 * button. The owner calls Show to display it and forwards its own OnGUI calls here.
 */
using UnityEngine;

public class LevelLockedDialog
{
		/// <summary>
		/// Explicit accessors over the private m_sound_click event, which the OK button invokes.
		/// </summary>
		public event System.Action sound_click
		{
			add
			{
				m_sound_click += value;
			}
			remove
			{
				m_sound_click -= value;
			}
		}
		private event System.Action m_sound_click;

		// references
		GUISkin button_sure;

		Texture2D dialog;
		Texture2D bg_transparent;
		
		public bool isShown;
		Rect rect;

		
		public LevelLockedDialog()
		{
				
				dialog = ((Texture2D)Resources.Load("Dialogs/Dialog_Level_Locked", typeof(Texture2D)));
				bg_transparent = ((Texture2D)Resources.Load("bg_transparent", typeof(Texture2D)));
				
				button_sure = ((GUISkin)Resources.Load("GUISkins/Selection Screens/Button_Ok", typeof(GUISkin)));
				
				rect = new Rect(Screen.width / 2 - Utils.getX(dialog.width) / 2, Screen.height / 2 - Utils.getY(dialog.height) / 2, Utils.getX(dialog.width), Utils.getY(dialog.height));
		}
		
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

				if (isShown) {
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_transparent);
			
						GUI.DrawTexture (rect, dialog);
			
						GUI.skin = button_sure;
						if (GUI.Button (new Rect (Utils.getX (325), Utils.getY (260), Utils.getX (button_sure.button.active.background.width), Utils.getY (button_sure.button.active.background.height)), string.Empty)) {
								// The dialog hides before the click sound handler runs, and that
								// handler must be attached, since an empty event throws when
								// invoked.
								Hide ();
								Debug.Log ("HIDE");
								m_sound_click ();
				
						}
				}
		}
}
