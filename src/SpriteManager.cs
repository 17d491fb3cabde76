/*
 * Keeps the editor's current choice in static arrays. SetClickItem records each pick and sends it
 * to SpriteInfo to draw on the editor figure. Accessory and extra items are added as new child
 * images. SetTextColor recolours the special studio's frame texts. SetCharacterCopy_SpecialStudio
 * places a copy of the character prefab at the frame position chosen earlier. _spriteInfo,
 * _characterImage, _uiFrameManager and g_CharacterPrefab must be set before these run; Scene
 * assigns them while building. Awake publishes the instance in a static field.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class SpriteManager : MonoBehaviour
{
	public static SpriteManager _incetance;

	public enum E_GAMESCENE
	{
		MAIN,
		STUDIO_BASIC,
		STUDIO_SPECIAL,
		/// <summary>
		/// Scene maps "basic" and "special" to the studio values, and every other mode to MAIN. It
		/// never chooses STUDIO_MIRINAE_BASIC.
		/// </summary>
		STUDIO_MIRINAE_BASIC
	};
	public E_GAMESCENE e_GameScene;

	[System.Serializable]
	public class HaveBackDeco
	{
		/// <summary>
		/// The animation frames of one decoration. Scene gives each three.
		/// </summary>
		public Sprite[] sprite_HaveBackDeco;
	}
	// The animation frames of each basic studio decoration.
	public HaveBackDeco[] c_HaveBackDeco;

	public SpriteInfo _spriteInfo;
	public UIFrameManager _uiFrameManager;

	// The editor's current choice: the 16 base parts in CharacterImage's order, each eye's lens colour.
	public static int[] m_iCurrentBasePartsIndex = new int[16];
	/// <summary>
	/// One lens colour index per eye, each indexing SpriteInfo.color_Lens.
	/// </summary>
	public static int[] m_iCurrentLensColor = new int[2];
	/// <summary>
	/// Index into SpriteInfo.color_Hair, from 0 to 7.
	/// </summary>
	public static int m_iCurrentHairColor;
	/// <summary>
	/// 0 draws both eyes, and 1 or 2 draws only that eye.
	/// </summary>
	public static int m_iCurrentLensSelectNum;
	/// <summary>
	/// Kept 1-based: SetTextColor reads color_Text[m_iCurrentTextColor - 1], so 1 is black and 8
	/// the last colour. Valid values are 1 to 8.
	/// </summary>
	public static int m_iCurrentTextColor;

	// The editor figure, and its top, pants and skirt for the top's layer.
	public CharacterImage _characterImage;
	public Image sprite_ClothTop;
	public Image sprite_ClothPants;
	public Image sprite_ClothSkirt;
	public int iClothTopDepthState;

	/// <summary>
	/// Items added to the shop preview are kept here, not on the figure.
	/// </summary>
	public List<GameObject> lst_PreviewChar_Acc = new List<GameObject>();
	public List<GameObject> lst_PreviewChar_Etc = new List<GameObject>();

	/// <summary>
	/// The basic studio's figures. Scene adds two.
	/// </summary>
	public List<CharacterImage> lst_CurrentCharacter_StudioBasic = new List<CharacterImage>();

	// The figure that SetCharacterCopy_SpecialStudio copies into a frame.
	public GameObject g_CharacterPrefab;

	// Text colours 1-8 of the frames.
	public static Color[] color_Text = new Color[]
	{
		SetColor(0, 0, 0),
		SetColor(255, 255, 255),
		SetColor(241, 90, 116),
		SetColor(255, 186, 0),
		SetColor(96, 135, 73),
		SetColor(89, 170, 226),
		SetColor(129, 108, 218),
		SetColor(144, 45, 45),
	};

	void Awake ()
	{
		_incetance = this;
	}

	/// <summary>
	/// Converts 0-255 channels to Unity's 0-1 range. SetColor(255, 186, 0) gives (1, 0.73, 0).
	/// </summary>
	public static Color SetColor(int _r, int _g, int _b)
	{
		return new Color(_r / 255f, _g / 255f, _b / 255f);
	}

	/// <summary>
	/// Records the editor's choice and draws it on the editor figure; accessories and extras are added.
	/// </summary>
	public void SetClickItem(UIPartsList.PartsType _partsType, int _itemIndex)
	{
		CharacterImage c = _characterImage;

		// Only types ordered before ACC are recorded, with the enum value as the index into the
		// 16-entry array. ACC and ETC items are added to the figure rather than replacing an
		// earlier pick.
		if(_partsType < UIPartsList.PartsType.ACC)
		{
			m_iCurrentBasePartsIndex[(int)_partsType] = _itemIndex;
		}

		switch(_partsType)
		{
		case UIPartsList.PartsType.BODY_SKIN:
			// The stored makeup index lets the skin change redraw makeup in the new line colour.
			_spriteInfo.GetSprite_BodySkin(_itemIndex, c.sprite_BodySkin, c.sprite_EyeLine, c.sprite_Mouth, c.sprite_MakeUp, m_iCurrentBasePartsIndex[(int)UIPartsList.PartsType.MAKEUP]);
			break;
		case UIPartsList.PartsType.EYELINE:
			_spriteInfo.GetSprite_EyeLine(_itemIndex, c.sprite_EyeLine, c.sprite_EyeBG, c.sprite_Lens, c._eyeLineAniamtion);
			break;
		case UIPartsList.PartsType.LENS:
			// The lens shape table is picked by the stored eyeline index.
			_spriteInfo.GetSprite_Lens(_itemIndex, m_iCurrentLensColor, c.sprite_Lens, m_iCurrentLensSelectNum, m_iCurrentBasePartsIndex[(int)UIPartsList.PartsType.EYELINE]);
			break;
		case UIPartsList.PartsType.BROW:
			_spriteInfo.GetSprite_Brow(_itemIndex, c.sprite_Brow);
			break;
		case UIPartsList.PartsType.MOUTH:
			_spriteInfo.GetSprite_Mouth(_itemIndex, c.sprite_Mouth, c.sprite_MouthLose);
			break;
		case UIPartsList.PartsType.MAKEUP:
			_spriteInfo.GetSprite_MakeUp(_itemIndex, c.sprite_MakeUp, c);
			break;
		case UIPartsList.PartsType.FRONT_HAIR:
			_spriteInfo.GetSprite_FrontHair(_itemIndex, m_iCurrentHairColor, c.sprite_FrontHair);
			// The front hair outline is redrawn with the same index and colour as the front hair.
			_spriteInfo.GetSprite_FrontHairOutLine(_itemIndex, m_iCurrentHairColor, c.sprite_FrontHair_OutLIne);
			break;
		case UIPartsList.PartsType.BACK_HAIR:
			// The outline image is passed along only so GetSprite_BackHair can reactivate and
			// retint it.
			_spriteInfo.GetSprite_BackHair(_itemIndex, m_iCurrentHairColor, c.sprite_BackHair, c.sprite_FrontHair_OutLIne);
			break;
		case UIPartsList.PartsType.CLOTH_TOP:
			_spriteInfo.GetSprite_ClothTop(_itemIndex, c.sprite_ClothTop);
			break;
		case UIPartsList.PartsType.CLOTH_PANTS:
			_spriteInfo.GetSprite_ClothPants(_itemIndex, c.sprite_ClothPants);
			break;
		case UIPartsList.PartsType.CLOTH_SKIRT:
			_spriteInfo.GetSprite_ClothSkirt(_itemIndex, c.sprite_ClothSkirt);
			break;
		case UIPartsList.PartsType.CLOTH_ONEPIECE:
			_spriteInfo.GetSprite_ClothOnepiece(_itemIndex, c.sprite_ClothOnepiece);
			break;
		case UIPartsList.PartsType.CLOTH_VEST:
			_spriteInfo.GetSprite_ClothVest(_itemIndex, c.sprite_ClothVest);
			break;
		case UIPartsList.PartsType.CLOTH_OUTER:
			_spriteInfo.GetSprite_ClothOuter(_itemIndex, c.sprite_ClothOuter);
			break;
		case UIPartsList.PartsType.CLOTH_SOCKS:
			_spriteInfo.GetSprite_ClothSocks(_itemIndex, c.sprite_ClothSocks);
			break;
		case UIPartsList.PartsType.CLOTH_SHOES:
			_spriteInfo.GetSprite_ClothShoes(_itemIndex, c.sprite_ClothShoes, c);
			break;
		case UIPartsList.PartsType.ACC:
			SetCharacter_Acc(_itemIndex, c.transform);
			break;
		case UIPartsList.PartsType.ETC:
			SetCharacter_Etc(_itemIndex, c.transform);
			break;
		}
	}

	public void SetCharacter_Acc(int _itemIndex, Transform _character)
	{
		// Each call adds one more child item to the figure's list. Items already there are kept,
		// so picking the same item twice shows it twice.
		_character.GetComponent<CharacterImage>().lst_CharImage_Acc.Add(AddItem(_spriteInfo.sprite_Acc[_itemIndex], _character));
	}

	public void SetCharacter_Etc(int _itemIndex, Transform _character)
	{
		_character.GetComponent<CharacterImage>().lst_CharImage_Etc.Add(AddItem(_spriteInfo.sprite_Etc[_itemIndex], _character));
	}

	public void SetCharacterPreview_Acc(int _itemIndex, Transform _character)
	{
		// Preview items go under the given transform, but they are listed on the manager.
		lst_PreviewChar_Acc.Add(AddItem(_spriteInfo.sprite_Acc[_itemIndex], _character));
	}

	public void SetCharacterPreview_Etc(int _itemIndex, Transform _character)
	{
		lst_PreviewChar_Etc.Add(AddItem(_spriteInfo.sprite_Etc[_itemIndex], _character));
	}

	// An item is drawn over the whole figure, as its last child.
	GameObject AddItem(Sprite _sprite, Transform _character)
	{
		// The item object takes its sprite's name, and worldPositionStays false keeps its local
		// layout under the figure.
		GameObject g_Item = new GameObject(_sprite.name);
		g_Item.AddComponent<Image>().sprite = _sprite;
		g_Item.transform.SetParent(_character, false);
		return g_Item;
	}

	public void SetTextColor()
	{
		// Starts at 1 because entry 0 of the frame array is empty. Every text of every set gets
		// the colour.
		for(int i=1; i<_uiFrameManager._uiFrameInfo.Length; i++)
		{
			for(int j=0; j<_uiFrameManager._uiFrameInfo[i]._text.Length; j++)
			{
				_uiFrameManager._uiFrameInfo[i]._text[j].color = color_Text[m_iCurrentTextColor - 1];
			}
		}
	}

	/// <summary>
	/// Draws the slot on a new figure at the frame position UIFrameInfo.ShowCharacterList stored:
	/// 1xx in frame set 1, 2xx in set 2, the last digits the position. A figure already there is replaced.
	/// </summary>
	public void SetCharacterCopy_SpecialStudio(int _slotIndex)
	{
		// A stored 203 selects frame set 2 and position 3. A stored 105 selects set 1 and position
		// 5.
		UIFrameInfo uiFrameInfo = _uiFrameManager._uiFrameInfo[UIFrameManager.m_iCurrentFrameCharIndex / 100];
		int iPosition = UIFrameManager.m_iCurrentFrameCharIndex % 100;

		// Unity's Destroy removes the old figure at the end of the frame. The new copy takes its
		// place below.
		Destroy(uiFrameInfo.g_CurrentCharacter[iPosition]);

		// The prefab is inactive, so the copy starts inactive under the chosen position and is
		// activated once it is in place.
		GameObject g_Character = Instantiate(g_CharacterPrefab, uiFrameInfo.t_CharacterParent_Frame[iPosition]);
		g_Character.SetActive(true);
		g_Character.GetComponent<CharacterImage>().SetCharacterImage(_slotIndex);
		uiFrameInfo.g_CurrentCharacter[iPosition] = g_Character;

		// Picking a slot closes the character list through UIManager's static instance.
		UIManager._uiManager.g_uiCharacterList.SetActive(false);
	}
}
