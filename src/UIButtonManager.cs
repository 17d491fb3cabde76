/*
 * Button handlers that play a click sound and then toggle state kept on SpriteManager. One
 * controls the top garment's draw order against the pants or skirt; the other steps through a
 * three-way lens choice whose highlight image lives in UIManager.
 */
using UnityEngine;


public class UIButtonManager : MonoBehaviour {

	public SpriteManager _spriteManager;


	public void SetClothTopDepth () {
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase02); 

		// State 0 moves the top into the pants' sibling slot and state 1 into the skirt's, so each
		// press changes which layer the top is drawn against.
		if(_spriteManager.iClothTopDepthState == 0)
		{
			_spriteManager.iClothTopDepthState = 1;
			_spriteManager.sprite_ClothTop.rectTransform.SetSiblingIndex(_spriteManager.sprite_ClothPants.rectTransform.GetSiblingIndex());
		}else{

			_spriteManager.iClothTopDepthState = 0;
			_spriteManager.sprite_ClothTop.rectTransform.SetSiblingIndex(_spriteManager.sprite_ClothSkirt.rectTransform.GetSiblingIndex());
		}
	}

	public void SetLensSelect ()
	{
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase02); 
		
		for(int i = 0; i < UIManager._uiManager.g_LensSelectButtonImage.Length; i++)
		{
			UIManager._uiManager.g_LensSelectButtonImage[i].SetActive(false);
		}

		// Cycles 0→1→2→0, and any other value also resets to 0, so g_LensSelectButtonImage needs
		// at least three entries for the activation below.
		if(SpriteManager.m_iCurrentLensSelectNum == 0)
		{
			SpriteManager.m_iCurrentLensSelectNum = 1;
		}else if(SpriteManager.m_iCurrentLensSelectNum == 1)
		{
			SpriteManager.m_iCurrentLensSelectNum = 2;
		}else{
			SpriteManager.m_iCurrentLensSelectNum = 0;
		}

		UIManager._uiManager.g_LensSelectButtonImage[SpriteManager.m_iCurrentLensSelectNum].SetActive(true);
	}
}
