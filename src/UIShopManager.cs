using UnityEngine;

public class UIShopManager : MonoBehaviour
{
	/// <summary>
	/// Bought ad removals, kept like UIFrameManager.LOCK_FRAME02: 0 until bought.
	/// </summary>
	public static int ETC_NOADS_REWARD
	{
		set { EncryptedPlayerPrefs.SetInt("ETC_NOADS_REWARD", value); }
		get { return EncryptedPlayerPrefs.GetInt("ETC_NOADS_REWARD"); }
	}

	public static int ETC_NOADS_BANNER
	{
		set { EncryptedPlayerPrefs.SetInt("ETC_NOADS_BANNER", value); }
		get { return EncryptedPlayerPrefs.GetInt("ETC_NOADS_BANNER"); }
	}
}
