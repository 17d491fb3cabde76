/*
 * Rebuilds the character slot list each time it is enabled. For each slot it reads SpriteData's
 * save state and the current scene to decide whether the slot shows as empty, filled or locked,
 * and whether it is visible at all.
 */
using UnityEngine;

public class UICharacterList : MonoBehaviour {

	public SpriteManager _spriteManager;
	public UICharacterListInfo[] _uiCharacterListInfo;	//10개.

	void OnEnable () {
		InitCharacterList();
	}

	public void InitCharacterList()
	{
		int current_en_val = UIShopManager.ETC_NOADS_REWARD;

		// Index 0 is never touched. The index is assigned while the slot is inactive, so the
		// slot's OnEnable reads the right name when it is activated below.
		for(int i = 1; i < _uiCharacterListInfo.Length; i++)
		{
			_uiCharacterListInfo[i].gameObject.SetActive(false);
			_uiCharacterListInfo[i].iCharacterListIndex = i;

			if(_spriteManager.e_GameScene == SpriteManager.E_GAMESCENE.MAIN)
			{
				if(SpriteData.m_iCharacterSaveSlot[i] == 0)
				{
					_uiCharacterListInfo[i].SetCharacter_Empty();
				}else if(SpriteData.m_iCharacterSaveSlot[i] == 1)
				{
					_uiCharacterListInfo[i].SetCharacter_Full();
				}
				else if(SpriteData.m_iCharacterSaveSlot[i] == 2)
				{
					// A state-2 slot looks locked only when ETC_NOADS_REWARD is 0; when it is 1
					// the slot opens as empty.
					if(current_en_val == 0)
					{
						_uiCharacterListInfo[i].SetCharacter_Lock();
					}else if(current_en_val == 1)
					{
						_uiCharacterListInfo[i].SetCharacter_Empty();
					}
				}

				// Showing stops at the first locked slot. For example, states 1,1,2,2 with the
				// reward value at 0 show slots 1 to 3 and leave slot 4 hidden.
				if(SpriteData.GetCharacterSaveSlot(i) == 2 && current_en_val == 0)
				{
					_uiCharacterListInfo[i].gameObject.SetActive(true);
					break;
				}else{
					_uiCharacterListInfo[i].gameObject.SetActive(true);
				}
			}else if(_spriteManager.e_GameScene == SpriteManager.E_GAMESCENE.STUDIO_SPECIAL)
			{
				// In the special studio only filled slots appear, and every other scene leaves all
				// slots hidden.
				if(SpriteData.m_iCharacterSaveSlot[i] == 1)
				{
					_uiCharacterListInfo[i].gameObject.SetActive(true);
					_uiCharacterListInfo[i].SetCharacter_Full_SpecialStudio();
				}
			}
		}
	}
}
