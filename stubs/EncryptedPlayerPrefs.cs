// Small replacement for the outside EncryptedPlayerPrefs: keeps the values in PlayerPrefs.
using UnityEngine;

public static class EncryptedPlayerPrefs
{
	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
