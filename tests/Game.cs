using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the game keep static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds the start's scene, taps as the start does and reads objects back.</summary>
static class Game
{
	public static StringWriter Log;

	public static void Start(string mode, string lang = "en_US.UTF-8", int width = 1080, int height = 1920)
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		UserInfo.m_iSelectLanguageIndex = 0;
		Screen.SetResolution(width, height, false);
		Log = new StringWriter();
		Console.SetOut(Log);
		Scene.Build(mode);
	}

	public static void Tap(params string[] lines)
	{
		foreach (string line in lines)
		{
			Scene.Tap(line, Log);
			Player.Step();
		}
	}

	public static GameObject Obj(string path)
	{
		return Scene.Find(path);
	}

	public static bool Active(string path)
	{
		return Obj(path).activeInHierarchy;
	}

	public static T Get<T>(string path)
	{
		return Obj(path).GetComponent<T>();
	}

	public static string Sprite(string path)
	{
		return Get<Image>(path).sprite?.name;
	}

	public static Color Color(string path)
	{
		return Obj(path).GetComponent<Image>()?.color ?? Get<Text>(path).color;
	}

	public static int Index(string path)
	{
		return Obj(path).transform.GetSiblingIndex();
	}
}
