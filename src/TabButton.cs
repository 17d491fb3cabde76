/*
 * Switches the beauty item list in UIManager, using iTabNumber to pick the list. Studio tabs use
 * negative numbers and pass on their absolute value. Each click plays the base button sound after
 * switching, unless a locked frame tab opens a purchase preview instead.
 */
using UnityEngine;
using UnityEngine.UI;


public class TabButton : MonoBehaviour {
	public int iTabNumber;

	public UIManager _uiManager;

	void OnEnable () {
		if (iTabNumber == 1)
		{
			_uiManager.SetBeautyList(iTabNumber);
		}
	}
	/// <summary>
	/// Only tab -11 loads its list at start, so the special studio opens on list 11.
	/// </summary>
	void Start () {
		if (iTabNumber == -11)
		{
			_uiManager.SetBeautyList_SpecialStudio(Mathf.Abs(iTabNumber));
		}
	}
	public void SetClick () {
		_uiManager.SetBeautyList(iTabNumber);
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase01); 
	}

	public void SetClick_BasicStudio () {
		_uiManager.SetBeautyList_BacicStudio(Mathf.Abs(iTabNumber));
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase01); 
	}

	/// <summary>
	/// Tab -12 is gated by LOCK_FRAME02. While it is 0, the buy preview popup opens and the method
	/// returns before the list changes or the sound plays.
	/// </summary>
	public void SetClick_SpecialStudio () {
		if(iTabNumber == -12)
		{
			if(UIFrameManager.LOCK_FRAME02 == 0)
			{
				UIManager._uiManager.g_FrameBuyPreviewPopup.SetActive(true);
				return;
			}else{
				_uiManager.SetBeautyList_SpecialStudio(Mathf.Abs(iTabNumber));
			}
		}else{
			_uiManager.SetBeautyList_SpecialStudio(Mathf.Abs(iTabNumber));
		}

		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase01); 
	}

}
