/*
 * Turns the selection index in UserInfo into the language name that GetGameText compares against,
 * so it must run before texts are fetched.
 */
using UnityEngine;

public class LocalizationManager : MonoBehaviour {
	//Language 받아오자 언어에 맞게
	public static void SetLanguage()
	{
		// 0 follows the device language, e.g. German yields "German", which has no table and so
		// reads English.
		if (UserInfo.m_iSelectLanguageIndex == 0) 
		{
			UserInfo.m_szUserLanguage = "English";
			
			if (Application.systemLanguage.ToString () != "English") 
			{
				UserInfo.m_szUserLanguage = Application.systemLanguage.ToString();
			}
		} 
		else 
		{
			// 1 to 10 map to fixed names, and any other index keeps the previous value.
			switch (UserInfo.m_iSelectLanguageIndex)
			{
			case 1:
				UserInfo.m_szUserLanguage = "English";
				break;
			case 2:
				UserInfo.m_szUserLanguage = "Korean";
				break;
			case 3:
				UserInfo.m_szUserLanguage = "Japanese";
				break;
			case 4:
				UserInfo.m_szUserLanguage = "Thai";
				break;
			case 5:
				UserInfo.m_szUserLanguage = "Indonesian";
				break;
			case 6:
				UserInfo.m_szUserLanguage = "ChineseTraditional";
				break;
			case 7:
				UserInfo.m_szUserLanguage = "ChineseSimplified";
				break;
			case 8:
				UserInfo.m_szUserLanguage = "French";
				break;
			case 9:
				UserInfo.m_szUserLanguage = "Portuguese";
				break;
			case 10:
				UserInfo.m_szUserLanguage = "Malaysia";
				break;
			}
		}
	}
}
