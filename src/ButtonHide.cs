/*
 * Plays a click sound, then deactivates the assigned window object when the button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonHide : MonoBehaviour
{
	public GameObject	g_Window;

	public void HideWindow()
	{
		Sound_EffectManager._effectSoundManager.PlaySound (Sound_EffectManager._effectSoundManager._ButtonBase01);

		g_Window.SetActive (false);
	}
}
