/*
 * Button handler that plays a click sound, stores the chosen text colour in SpriteManager's shared
 * static field, then has the sprite manager apply it.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeautyButtonTextColor : MonoBehaviour
{
    public enum ColorType
	{
		COLOR_01,
		COLOR_02,
		COLOR_03,
		COLOR_04,
		COLOR_05,
		COLOR_06,
		COLOR_07,
		COLOR_08
	};
	public ColorType	_colorType;
	public SpriteManager	_spriteManager;

    public void SetClick()
    {
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase02);
		// The stored value is one-based, so COLOR_01 becomes 1 and COLOR_08 becomes 8.
		SpriteManager.m_iCurrentTextColor = (int)_colorType + 1;
		_spriteManager.SetTextColor();
	}
}
