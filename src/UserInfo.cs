public class UserInfo
{
	// 0 follows the device's language, 1-10 pick one (LocalizationManager.SetLanguage).
	public static int m_iSelectLanguageIndex = 0;
	public static string m_szUserLanguage = "English";
}
