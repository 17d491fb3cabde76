/*
 * Holds every part's sprite table and the hair, lens and skin-line colour tables. Its GetSprite_
 * methods take an index, activate the given Image and show sprite N of the matching table. Some
 * also tint the image or update related images, such as the eyeline's blink pair.
 * SpriteManager.SetClickItem passes in the editor figure's images together with its stored
 * choices. An index must lie within the table it reads, or the array access throws. Scene fills
 * ten sprites per table, except five for body skin.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The art of every part. Each GetSprite_ shows its image with sprite N of that part's table.
/// </summary>
public class SpriteInfo : MonoBehaviour
{
	[System.Serializable]
	public class LensShape
	{
		/// <summary>
		/// Indexed by the lens choice. The shape table itself is picked by the eyeline index.
		/// </summary>
		public Sprite[] sprite_Lens;
	}

	public Sprite[] sprite_BodySkin;
	public Sprite[] sprite_EyeLine;
	/// <summary>
	/// Paired with sprite_EyeLine by the same index to make the two-frame blink.
	/// </summary>
	public Sprite[] sprite_EyeLineBlink;
	/// <summary>
	/// Indexed by the eyeline's index, not by a choice of its own.
	/// </summary>
	public Sprite[] sprite_EyeBG;
	// One lens table for each eye shape, i.e. each eyeline.
	public LensShape[] c_LensShape;
	public Sprite[] sprite_Brow;
	public Sprite[] sprite_Mouth;
	/// <summary>
	/// Swapped along with the mouth index. Only the mouth is activated, though.
	/// </summary>
	public Sprite[] sprite_MouthLose;
	public Sprite[] sprite_MakeUp;
	public Sprite[] sprite_FrontHair;
	public Sprite[] sprite_FrontHairOutLine;
	public Sprite[] sprite_BackHair;
	public Sprite[] sprite_ClothTop;
	public Sprite[] sprite_ClothPants;
	public Sprite[] sprite_ClothSkirt;
	public Sprite[] sprite_ClothOnepiece;
	public Sprite[] sprite_ClothVest;
	public Sprite[] sprite_ClothOuter;
	public Sprite[] sprite_ClothSocks;
	public Sprite[] sprite_ClothShoes;
	public Sprite[] sprite_Acc;
	public Sprite[] sprite_Etc;

	/// <summary>
	/// Eight hair colours, so the hair colour index runs 0 to 7. Slot 1's stored colour 4 gives
	/// SetColor(200, 50, 50).
	/// </summary>
	public static Color[] color_Hair = new Color[]
	{
		SpriteManager.SetColor(40, 30, 30),
		SpriteManager.SetColor(110, 70, 40),
		SpriteManager.SetColor(240, 210, 120),
		SpriteManager.SetColor(250, 150, 190),
		SpriteManager.SetColor(200, 50, 50),
		SpriteManager.SetColor(90, 130, 230),
		SpriteManager.SetColor(160, 100, 210),
		SpriteManager.SetColor(210, 210, 220),
	};

	/// <summary>
	/// Eight lens colours. Each eye's entry in the lens colour array indexes this table.
	/// </summary>
	public static Color[] color_Lens = new Color[]
	{
		SpriteManager.SetColor(120, 80, 40),
		SpriteManager.SetColor(30, 30, 30),
		SpriteManager.SetColor(60, 120, 220),
		SpriteManager.SetColor(60, 170, 90),
		SpriteManager.SetColor(150, 150, 160),
		SpriteManager.SetColor(150, 90, 200),
		SpriteManager.SetColor(200, 40, 60),
		SpriteManager.SetColor(230, 180, 40),
	};

	// The colour of the face lines and the makeup on each skin.
	public static Color[] color_SkinLine = new Color[]
	{
		SpriteManager.SetColor(120, 70, 60),
		SpriteManager.SetColor(110, 60, 50),
		SpriteManager.SetColor(100, 55, 45),
		SpriteManager.SetColor(80, 45, 35),
		SpriteManager.SetColor(60, 35, 25),
	};

	/// <summary>
	/// The image is activated first, then given sprite _index of the table.
	/// </summary>
	void Show(Image _image, Sprite[] _sprites, int _index)
	{
		_image.gameObject.SetActive(true);
		_image.sprite = _sprites[_index];
	}

	void ShowHair(Image _image, Sprite[] _sprites, int _index, int _hairColor)
	{
		Show(_image, _sprites, _index);
		// The colour tints the image's sprite, so the same art shows in every hair colour.
		_image.color = color_Hair[_hairColor];
	}

	public void GetSprite_BodySkin(int _index, Image _bodySkin, Image _eyeLine, Image _mouth, Image _makeUp, int _makeUpIndex)
	{
		Show(_bodySkin, sprite_BodySkin, _index);
		// The skin index also picks the line colour. Skin 2 gives SetColor(100, 55, 45), about
		// (0.39, 0.22, 0.18), on the eyeline, mouth and makeup.
		_eyeLine.color = color_SkinLine[_index];
		_mouth.color = color_SkinLine[_index];
		// Makeup is redrawn with its stored index so that it takes the new skin's line colour.
		Show(_makeUp, sprite_MakeUp, _makeUpIndex);
		_makeUp.color = color_SkinLine[_index];
	}

	public void GetSprite_EyeLine(int _index, Image _eyeLine, Image _eyeBG, Image[] _lens, eyeLineAnimation _eyeLineAnimation)
	{
		Show(_eyeLine, sprite_EyeLine, _index);
		Show(_eyeBG, sprite_EyeBG, _index);
		// The lenses are only reactivated here. Their sprites keep the old shape until
		// GetSprite_Lens runs again with the new eyeline index.
		for(int i=0; i<_lens.Length; i++)
		{
			_lens[i].gameObject.SetActive(true);
		}
		_eyeLineAnimation.sprite_EyeLineAni = new Sprite[] { sprite_EyeLine[_index], sprite_EyeLineBlink[_index] };
	}

	/// <summary>
	/// _lensSelect 0 draws both eyes, 1 and 2 only that eye; each eye takes its own colour.
	/// </summary>
	public void GetSprite_Lens(int _index, int[] _lensColor, Image[] _lens, int _lensSelect, int _eyeLineIndex)
	{
		for(int i=0; i<_lens.Length; i++)
		{
			// With _lensSelect 2, i = 0 is skipped and i = 1 is drawn. With 0, both eyes are
			// drawn.
			if(_lensSelect == 0 || _lensSelect == i + 1)
			{
				// The shape table follows the eyeline. The colour comes from this eye's entry in
				// _lensColor.
				Show(_lens[i], c_LensShape[_eyeLineIndex].sprite_Lens, _index);
				_lens[i].color = color_Lens[_lensColor[i]];
			}
		}
	}

	public void GetSprite_Brow(int _index, Image _brow)
	{
		Show(_brow, sprite_Brow, _index);
	}

	public void GetSprite_Mouth(int _index, Image _mouth, Image _mouthLose)
	{
		Show(_mouth, sprite_Mouth, _index);
		// The sprite is swapped, but the image keeps its active state. Scene builds it hidden.
		_mouthLose.sprite = sprite_MouthLose[_index];
	}

	public void GetSprite_MakeUp(int _index, Image _makeUp, CharacterImage _characterImage)
	{
		Show(_makeUp, sprite_MakeUp, _index);
	}

	public void GetSprite_FrontHair(int _index, int _hairColor, Image _frontHair)
	{
		ShowHair(_frontHair, sprite_FrontHair, _index, _hairColor);
	}

	public void GetSprite_FrontHairOutLine(int _index, int _hairColor, Image _outLine)
	{
		ShowHair(_outLine, sprite_FrontHairOutLine, _index, _hairColor);
	}

	public void GetSprite_BackHair(int _index, int _hairColor, Image _backHair, Image _outLine)
	{
		ShowHair(_backHair, sprite_BackHair, _index, _hairColor);
		// The outline is activated and tinted to the back hair's colour. Its sprite stays whatever
		// the front hair set.
		_outLine.gameObject.SetActive(true);
		_outLine.color = color_Hair[_hairColor];
	}

	public void GetSprite_ClothTop(int _index, Image _image)
	{
		Show(_image, sprite_ClothTop, _index);
	}

	public void GetSprite_ClothPants(int _index, Image _image)
	{
		Show(_image, sprite_ClothPants, _index);
	}

	public void GetSprite_ClothSkirt(int _index, Image _image)
	{
		Show(_image, sprite_ClothSkirt, _index);
	}

	public void GetSprite_ClothOnepiece(int _index, Image _image)
	{
		Show(_image, sprite_ClothOnepiece, _index);
	}

	public void GetSprite_ClothVest(int _index, Image _image)
	{
		Show(_image, sprite_ClothVest, _index);
	}

	public void GetSprite_ClothOuter(int _index, Image _image)
	{
		Show(_image, sprite_ClothOuter, _index);
	}

	public void GetSprite_ClothSocks(int _index, Image _image)
	{
		Show(_image, sprite_ClothSocks, _index);
	}

	public void GetSprite_ClothShoes(int _index, Image _image, CharacterImage _characterImage)
	{
		Show(_image, sprite_ClothShoes, _index);
	}
}
