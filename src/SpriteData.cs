using UnityEngine;

/// <summary>
/// The saved character slots: 0 and the character list's 10.
/// </summary>
public static class SpriteData
{
	public const int SLOT_COUNT = 11;

	// 0 empty, 1 saved, 2 locked.
	public static int[] m_iCharacterSaveSlot = new int[SLOT_COUNT];
	// "a,b,..." with the 16 base part indices in CharacterImage's order.
	public static string[] m_PartsBaseSave = new string[SLOT_COUNT];
	// "a,b": the lens colour of each eye.
	public static string[] m_PartsSave_LensColor = new string[SLOT_COUNT];
	// Accessory and extra item indices, "a,b,..." or empty.
	public static string[] m_PartsAccSave = new string[SLOT_COUNT];
	public static string[] m_PartsEtcSave = new string[SLOT_COUNT];

	public static int GetCharacterSaveSlot(int _slotIndex)
	{
		return m_iCharacterSaveSlot[_slotIndex];
	}

	public static int GetHairColorData(int _slotIndex)
	{
		return PlayerPrefs.GetInt("HairColor_" + _slotIndex);
	}

	public static int GetTopDepthData(int _slotIndex)
	{
		return PlayerPrefs.GetInt("TopDepth_" + _slotIndex);
	}

	public static string GetNameData(int _slotIndex)
	{
		return PlayerPrefs.GetString("CharacterName_" + _slotIndex);
	}

	public static void SetNameData(int _slotIndex, string _name)
	{
		PlayerPrefs.SetString("CharacterName_" + _slotIndex, _name);
	}
}
