// The start: dotnet run --project example -- main|basic|special, then taps on standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Build(args.Length > 0 ? args[0] : "main");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Scene.Tap(line, Console.Out);
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: " + e.Message);
			}
			Player.Step();
		}
	}
}
