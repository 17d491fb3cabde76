using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Sits on a figure's eyeline image; SpriteInfo.GetSprite_EyeLine hands it the open and blink frames.
/// </summary>
public class eyeLineAnimation : MonoBehaviour
{
	public Sprite[] sprite_EyeLineAni;

	public void GifAnimation()
	{
		StartCoroutine(PlayBlink());
	}

	IEnumerator PlayBlink()
	{
		float fDelay = 0.15f;
		Image sprite_EyeLine = GetComponent<Image>();

		for(int i=1; i<sprite_EyeLineAni.Length; i++)
		{
			yield return new WaitForSeconds(fDelay);
			sprite_EyeLine.sprite = sprite_EyeLineAni[i];
		}

		yield return new WaitForSeconds(fDelay);
		sprite_EyeLine.sprite = sprite_EyeLineAni[0];
	}
}
