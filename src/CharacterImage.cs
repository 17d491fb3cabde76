/*
 * Draws a character by passing part indices to SpriteManager and its _spriteInfo getters, which
 * fill the Image fields held here. Saved looks come from SpriteData's per-slot strings: a
 * comma-separated base list of part indices, a two-value lens colour list, and optional accessory
 * and etc lists. SetCharacterImage(slot) renders a slot straight into these images.
 * SetLoadCharacterImage replays the same slot through SetClickItem, so SpriteManager's static
 * current selections match it. SetCharacterImage(part, item) shows a single item over a stripped
 * outfit.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CharacterImage : MonoBehaviour
{
	public SpriteManager	_spriteManager;

	public List<GameObject>		lst_CharImage_Acc = new List<GameObject>();
	public List<GameObject>		lst_CharImage_Etc = new List<GameObject>();

	public Image sprite_BodySkin;
	public Image sprite_EyeBG;
	public Image	sprite_EyeLine;
	public Image[]	sprite_Lens = new Image[2];
	public Image	sprite_Brow;
	public Image	sprite_Mouth;
	public Image	sprite_MouthLose;
	public Image	sprite_MakeUp;
	public Image	sprite_FrontHair_OutLIne;
	public Image	sprite_FrontHair;
	public Image	sprite_BackHair;
	public Image	sprite_ClothTop;
	public Image	sprite_ClothPants;
	public Image	sprite_ClothSkirt;
	public Image	sprite_ClothOnepiece;
	public Image	sprite_ClothVest;
	public Image	sprite_ClothOuter;
	public Image	sprite_ClothSocks;
	public Image	sprite_ClothShoes;

	public eyeLineAnimation	_eyeLineAniamtion;

	public Draggable_Character	_dragCharacter;

	public CanvasGroup		_canvasGroup;

	public void SetCharacterImage(int _slotIndex)
	{
		// Base field order: 0 body skin, 1 eye line, 2 lens, 3 brow, 4 mouth, 5 makeup, 6 front
		// hair, 7 back hair, 8 top, 9 pants, 10 skirt, 11 one-piece, 12 vest, 13 outer, 14 socks,
		// 15 shoes. Fewer than sixteen fields, or a non-numeric field, throws.
		string[] tempBase = SpriteData.m_PartsBaseSave[_slotIndex].Split(","[0]);

		// The body skin getter also receives the eye line, mouth and makeup images and the makeup
		// index from field 5, ahead of their own getters below.
		_spriteManager._spriteInfo.GetSprite_BodySkin(int.Parse(tempBase[0]), sprite_BodySkin, sprite_EyeLine, sprite_Mouth, sprite_MakeUp, int.Parse(tempBase[5]));
		_spriteManager._spriteInfo.GetSprite_EyeLine(int.Parse(tempBase[1]), sprite_EyeLine, sprite_EyeBG, sprite_Lens, _eyeLineAniamtion);
		string[] tempLensColor = SpriteData.m_PartsSave_LensColor[_slotIndex].Split(","[0]);
		int[] colorA = new int[2] { int.Parse(tempLensColor[0]), int.Parse(tempLensColor[1]) };
		// The lens getter takes both saved colour values and the eye line index from field 1. For
		// example, a lens colour string "2,5" gives colorA {2,5}.
		_spriteManager._spriteInfo.GetSprite_Lens(int.Parse(tempBase[2]), colorA, sprite_Lens, 0, int.Parse(tempBase[1]));
		_spriteManager._spriteInfo.GetSprite_Brow(int.Parse(tempBase[3]), sprite_Brow);
		_spriteManager._spriteInfo.GetSprite_Mouth(int.Parse(tempBase[4]), sprite_Mouth, sprite_MouthLose);
		_spriteManager._spriteInfo.GetSprite_MakeUp(int.Parse(tempBase[5]), sprite_MakeUp, this);
		// Both front-hair layers and the back hair use the slot's saved hair colour. The back hair
		// call also receives the front outline image.
		_spriteManager._spriteInfo.GetSprite_FrontHair(int.Parse(tempBase[6]), SpriteData.GetHairColorData(_slotIndex), sprite_FrontHair);
		_spriteManager._spriteInfo.GetSprite_FrontHairOutLine(int.Parse(tempBase[6]), SpriteData.GetHairColorData(_slotIndex), sprite_FrontHair_OutLIne);
		_spriteManager._spriteInfo.GetSprite_BackHair(int.Parse(tempBase[7]), SpriteData.GetHairColorData(_slotIndex), sprite_BackHair, sprite_FrontHair_OutLIne);
		_spriteManager._spriteInfo.GetSprite_ClothTop(int.Parse(tempBase[8]), sprite_ClothTop);
		_spriteManager._spriteInfo.GetSprite_ClothPants(int.Parse(tempBase[9]), sprite_ClothPants);
		_spriteManager._spriteInfo.GetSprite_ClothSkirt(int.Parse(tempBase[10]), sprite_ClothSkirt);
		_spriteManager._spriteInfo.GetSprite_ClothOnepiece(int.Parse(tempBase[11]), sprite_ClothOnepiece);
		_spriteManager._spriteInfo.GetSprite_ClothVest(int.Parse(tempBase[12]), sprite_ClothVest);
		_spriteManager._spriteInfo.GetSprite_ClothOuter(int.Parse(tempBase[13]), sprite_ClothOuter);
		_spriteManager._spriteInfo.GetSprite_ClothSocks(int.Parse(tempBase[14]), sprite_ClothSocks);
		_spriteManager._spriteInfo.GetSprite_ClothShoes(int.Parse(tempBase[15]), sprite_ClothShoes, this);

		// Depth 0 moves the top just ahead of the one-piece in sibling order, and any other value
		// moves it ahead of the pants, so uGUI draws the top beneath that layer. For example, with
		// the one-piece at index 10 and the top at 3, the top ends at 9 and the one-piece at 10.
		if(SpriteData.GetTopDepthData(_slotIndex) == 0)
		{
			sprite_ClothTop.rectTransform.SetSiblingIndex(sprite_ClothOnepiece.rectTransform.GetSiblingIndex() -1);
		}
		else
		{
			sprite_ClothTop.rectTransform.SetSiblingIndex(sprite_ClothPants.rectTransform.GetSiblingIndex() -1);
		}

		// Accessory and etc objects held in these lists are destroyed before the slot's own are
		// spawned under this transform.
		for(int i=0; i<lst_CharImage_Acc.Count; i++)
		{
			Destroy(lst_CharImage_Acc[i]);
		}

		string[] tempAcc = SpriteData.m_PartsAccSave[_slotIndex].Split(","[0]);
		// Splitting an empty string yields one empty element, so the Length test alone passes. The
		// IsNullOrEmpty check is what keeps int.Parse("") from throwing. A string "3,7" spawns
		// accessories 3 and 7.
		if(tempAcc.Length > 0 && !string.IsNullOrEmpty(SpriteData.m_PartsAccSave[_slotIndex]))
		{
			for(int i=0; i<tempAcc.Length; i++)
			{
				_spriteManager.SetCharacter_Acc(int.Parse(tempAcc[i]), transform);
			}
		}
		for(int i=0; i<lst_CharImage_Etc.Count; i++)
		{
			Destroy(lst_CharImage_Etc[i]);
		}

		// Uses the same empty-string guard as the accessory list.
		string[] tempEtc = SpriteData.m_PartsEtcSave[_slotIndex].Split(","[0]);
		if(tempEtc.Length > 0 && !string.IsNullOrEmpty(SpriteData.m_PartsEtcSave[_slotIndex]))
		{
			for(int i=0; i<tempEtc.Length; i++)
			{
				_spriteManager.SetCharacter_Etc(int.Parse(tempEtc[i]), transform);
			}
		}
	}

	public void SetLoadCharacterImage(int _slotIndex)
	{
		string[] tempBase = SpriteData.m_PartsBaseSave[_slotIndex].Split(","[0]);

		// The makeup index is stored before BODY_SKIN is applied, matching the direct render,
		// where GetSprite_BodySkin receives field 5. In the same way, LENS follows the stored lens
		// colours and eye line index, and the hair items follow the stored hair colour.
		SpriteManager.m_iCurrentBasePartsIndex[(int)UIPartsList.PartsType.MAKEUP] = int.Parse(tempBase[5]);
		_spriteManager.SetClickItem(UIPartsList.PartsType.BODY_SKIN, int.Parse(tempBase[0]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.EYELINE, int.Parse(tempBase[1]));
		string[] tempLensColor = SpriteData.m_PartsSave_LensColor[_slotIndex].Split(","[0]);
		SpriteManager.m_iCurrentLensColor[0] = int.Parse(tempLensColor[0]);
		SpriteManager.m_iCurrentLensColor[1] = int.Parse(tempLensColor[1]);
		SpriteManager.m_iCurrentBasePartsIndex[(int)UIPartsList.PartsType.EYELINE] = int.Parse(tempBase[1]);
		_spriteManager.SetClickItem(UIPartsList.PartsType.LENS, int.Parse(tempBase[2]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.BROW, int.Parse(tempBase[3]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.MOUTH, int.Parse(tempBase[4]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.MAKEUP, int.Parse(tempBase[5]));
		SpriteManager.m_iCurrentHairColor = SpriteData.GetHairColorData(_slotIndex);
		_spriteManager.SetClickItem(UIPartsList.PartsType.FRONT_HAIR, int.Parse(tempBase[6]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.BACK_HAIR, int.Parse(tempBase[7]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_TOP, int.Parse(tempBase[8]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_PANTS, int.Parse(tempBase[9]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_SKIRT, int.Parse(tempBase[10]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_ONEPIECE, int.Parse(tempBase[11]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_VEST, int.Parse(tempBase[12]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_OUTER, int.Parse(tempBase[13]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_SOCKS, int.Parse(tempBase[14]));
		_spriteManager.SetClickItem(UIPartsList.PartsType.CLOTH_SHOES, int.Parse(tempBase[15]));

		// The depth state is kept on the manager, then applied with the same sibling rule as the
		// direct render.
		_spriteManager.iClothTopDepthState = SpriteData.GetTopDepthData(_slotIndex);

		if(_spriteManager.iClothTopDepthState == 0)
		{
			sprite_ClothTop.rectTransform.SetSiblingIndex(sprite_ClothOnepiece.rectTransform.GetSiblingIndex() -1);
		}
		else
		{
			sprite_ClothTop.rectTransform.SetSiblingIndex(sprite_ClothPants.rectTransform.GetSiblingIndex() -1);
		}

		// Each saved accessory and etc index is clicked as an ACC or ETC item. Empty lists are
		// skipped by the same guard.
		string[] tempAcc = SpriteData.m_PartsAccSave[_slotIndex].Split(","[0]);
		if(tempAcc.Length > 0 && !string.IsNullOrEmpty(SpriteData.m_PartsAccSave[_slotIndex]))
		{
			for(int i=0; i<tempAcc.Length; i++)
			{
				_spriteManager.SetClickItem(UIPartsList.PartsType.ACC, int.Parse(tempAcc[i]));
			}
		}

		string[] tempEtc = SpriteData.m_PartsEtcSave[_slotIndex].Split(","[0]);
		if(tempEtc.Length > 0 && !string.IsNullOrEmpty(SpriteData.m_PartsEtcSave[_slotIndex]))
		{
			for(int i=0; i<tempEtc.Length; i++)
			{
				_spriteManager.SetClickItem(UIPartsList.PartsType.ETC, int.Parse(tempEtc[i]));
			}
		}
	}

	/// <summary>
	/// Every hair and clothing image is deactivated and any earlier preview objects are destroyed
	/// before the switch draws the chosen item. Face parts have no case, so for them nothing is
	/// drawn after the clearing.
	/// </summary>
	public void SetCharacterImage(UIPartsList.PartsType _partsType, int _itemIndex)
	{
		// The part and item are recorded on AdManager before drawing.
		AdManager._incetance._partsType_Lock = _partsType;
		AdManager._incetance.iItemIndex_Lock = _itemIndex;

		sprite_FrontHair.gameObject.SetActive(false);
		sprite_FrontHair_OutLIne.gameObject.SetActive(false);
		sprite_BackHair.gameObject.SetActive(false);
		sprite_ClothTop.gameObject.SetActive(false);
		sprite_ClothPants.gameObject.SetActive(false);
		sprite_ClothSkirt.gameObject.SetActive(false);
		sprite_ClothOnepiece.gameObject.SetActive(false);
		sprite_ClothOuter.gameObject.SetActive(false);
		sprite_ClothVest.gameObject.SetActive(false);
		sprite_ClothShoes.gameObject.SetActive(false);
		sprite_ClothSocks.gameObject.SetActive(false);

		for(int i=0; i<_spriteManager.lst_PreviewChar_Acc.Count; i++)
		{
			Destroy(_spriteManager.lst_PreviewChar_Acc[i]);
		}
		// Clearing after destruction means the next preview starts with an empty list.
		_spriteManager.lst_PreviewChar_Acc.Clear();

		for(int i=0; i<_spriteManager.lst_PreviewChar_Etc.Count; i++)
		{
			Destroy(_spriteManager.lst_PreviewChar_Etc[i]);
		}
		_spriteManager.lst_PreviewChar_Etc.Clear();

		switch(_partsType)
		{
		case UIPartsList.PartsType.FRONT_HAIR:
			// Hair previews use the fixed colour value 3 rather than any slot's saved colour.
			_spriteManager._spriteInfo.GetSprite_FrontHair(_itemIndex, 3, sprite_FrontHair);
			_spriteManager._spriteInfo.GetSprite_FrontHairOutLine(_itemIndex, 3, sprite_FrontHair_OutLIne);
			break;
		case UIPartsList.PartsType.BACK_HAIR:
			_spriteManager._spriteInfo.GetSprite_BackHair(_itemIndex, 3, sprite_BackHair, sprite_FrontHair_OutLIne);
			break;
		case UIPartsList.PartsType.CLOTH_TOP:
			_spriteManager._spriteInfo.GetSprite_ClothTop(_itemIndex, sprite_ClothTop);
			break;
		case UIPartsList.PartsType.CLOTH_PANTS:
			_spriteManager._spriteInfo.GetSprite_ClothPants(_itemIndex, sprite_ClothPants);
			break;
		case UIPartsList.PartsType.CLOTH_SKIRT:
			_spriteManager._spriteInfo.GetSprite_ClothSkirt(_itemIndex, sprite_ClothSkirt);
			break;
		case UIPartsList.PartsType.CLOTH_ONEPIECE:
			_spriteManager._spriteInfo.GetSprite_ClothOnepiece(_itemIndex, sprite_ClothOnepiece);
			break;
		case UIPartsList.PartsType.CLOTH_OUTER:
			_spriteManager._spriteInfo.GetSprite_ClothOuter(_itemIndex, sprite_ClothOuter);
			break;
		case UIPartsList.PartsType.CLOTH_VEST:
			_spriteManager._spriteInfo.GetSprite_ClothVest(_itemIndex, sprite_ClothVest);
			break;
		case UIPartsList.PartsType.CLOTH_SHOES:
			_spriteManager._spriteInfo.GetSprite_ClothShoes(_itemIndex, sprite_ClothShoes, this);
			break;
		case UIPartsList.PartsType.CLOTH_SOCKS:
			_spriteManager._spriteInfo.GetSprite_ClothSocks(_itemIndex, sprite_ClothSocks);
			break;
		case UIPartsList.PartsType.ACC:
			_spriteManager.SetCharacterPreview_Acc(_itemIndex, transform);
			break;
		case UIPartsList.PartsType.ETC:
			_spriteManager.SetCharacterPreview_Etc(_itemIndex, transform);
			break;
		}
	}
}
