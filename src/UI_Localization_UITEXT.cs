/*
 * SetText puts the text for index in the current language into lbl_Text, or an empty string if
 * index has no entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Localization_UITEXT : MonoBehaviour {

	public Text lbl_Text;
	public int index;
	public string value01;
	public string value02;
	public string value03;
	
	public void SetText()
	{
		lbl_Text.text = Cs_Localization_UITEXT.GetGameText(index,value01,value02,value03);
	}
}
