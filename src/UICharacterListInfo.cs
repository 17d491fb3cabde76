/*
 * One slot of the character list. The Set methods switch its background, default figure and
 * character image between the empty, filled, special studio and locked looks. The name field is
 * loaded from and saved to SpriteData under iCharacterListIndex, so the index must be set before
 * the slot is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UICharacterListInfo : MonoBehaviour {

	public static bool isSolyMoly = false;

	public int iCharacterListIndex;
	public GameObject g_LockBG;
	public GameObject g_SelectBG;
	public GameObject g_SlotCommon;
	public GameObject g_CharSelect_SpecialStudio;
	public GameObject g_DefaultCharacter;
	public CharacterImage _characterImage;
		
	public InputField _charName;


	void OnEnable () {
		LoadCharacterName();
	}

	public void SetCharacter_Empty()
	{
		g_SlotCommon.SetActive(true);
		g_CharSelect_SpecialStudio.SetActive(false);
		g_LockBG.SetActive(false);
		g_DefaultCharacter.SetActive(true);
		_characterImage.gameObject.SetActive(false);
	}
	public void SetCharacter_Full()
	{
		g_SlotCommon.SetActive(true);
		g_CharSelect_SpecialStudio.SetActive(false);
		g_LockBG.SetActive(false);
		g_DefaultCharacter.SetActive(false);
		_characterImage.gameObject.SetActive(true);

		// Scale and offset fit the character image into the main list slot; the special studio
		// look uses its own larger values.
		_characterImage.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
		_characterImage.transform.localPosition = new Vector3(0.0f, -171.1f, 0.0f);

		_characterImage.SetCharacterImage(iCharacterListIndex);	
	}

	public void SetCharacter_Full_SpecialStudio()
	{
		g_SlotCommon.SetActive(false);
		g_CharSelect_SpecialStudio.SetActive(true);
		g_LockBG.SetActive(false);
		g_DefaultCharacter.SetActive(false);
		_characterImage.gameObject.SetActive(true);
		_characterImage.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
		_characterImage.transform.localPosition = new Vector3(0.0f, -193.0f, 0.0f);
		_characterImage.SetCharacterImage(iCharacterListIndex);	
	}

	public void SetCharacter_Lock()
	{
		g_SlotCommon.SetActive(true);
		g_CharSelect_SpecialStudio.SetActive(false);
		g_LockBG.SetActive(true);
		g_DefaultCharacter.SetActive(true);
		_characterImage.gameObject.SetActive(false);
	}

	public void SetCharacterName()
	{
		SpriteData.SetNameData(iCharacterListIndex, _charName.text);
		if(iCharacterListIndex == 1)
		{
			// Only slot 1 with this exact text sets the static isSolyMoly flag, and nothing here
			// sets it back to false.
			if(_charName.text.Equals("#0506#"))
			{
				isSolyMoly = true;
			}
		}
	}

	public void LoadCharacterName()
	{
		_charName.text = SpriteData.GetNameData(iCharacterListIndex);
	}

	public void SetFrameCharacter()
	{
		Sound_EffectManager._effectSoundManager.PlaySound(Sound_EffectManager._effectSoundManager._ButtonBase02); 
		// Copies this slot's character into the special studio by its list index.
		SpriteManager._incetance.SetCharacterCopy_SpecialStudio(iCharacterListIndex);
	}

}
