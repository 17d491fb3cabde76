/*
 * Keeps a static handle to the scene's instance, sets the language and fills the localized texts
 * on Start, and shows one item list per tab. A tab number becomes an array index by subtracting
 * the first tab's number, so special studio tab 12 shows g_BeautyList_SpecialStudio[1].
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager _uiManager;

	public GameObject g_FrameBuyPreviewPopup;
	public GameObject g_uiCharacterList;
	public GameObject[] g_LensSelectButtonImage;
	public GameManager _gameManager;

	// Item lists by tab: the editor's tabs 1.., the basic studio's 1.. and the special studio's 11 and 12.
	public GameObject[] g_BeautyList;
	public GameObject[] g_BeautyList_BasicStudio;
	public GameObject[] g_BeautyList_SpecialStudio;

	public UI_Localization_UITEXT[] _uiLocalizationText;

	void Awake ()
	{
		_uiManager = this;
	}

	void Start ()
	{
		LocalizationManager.SetLanguage();

		for(int i=0; i<_uiLocalizationText.Length; i++)
		{
			_uiLocalizationText[i].SetText();
		}
	}

	public void SetBeautyList(int _tabNumber)
	{
		ShowList(g_BeautyList, _tabNumber - 1);
	}

	public void SetBeautyList_BacicStudio(int _tabNumber)
	{
		ShowList(g_BeautyList_BasicStudio, _tabNumber - 1);
	}

	public void SetBeautyList_SpecialStudio(int _tabNumber)
	{
		ShowList(g_BeautyList_SpecialStudio, _tabNumber - 11);
	}

	/// <summary>
	/// Activates only the entry at _index and deactivates every other one; an index outside the
	/// array, such as tab 0, hides them all.
	/// </summary>
	void ShowList(GameObject[] _list, int _index)
	{
		for(int i=0; i<_list.Length; i++)
		{
			_list[i].SetActive(i == _index);
		}
	}
}
