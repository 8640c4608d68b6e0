// The console start: `dotnet run --project start -- [name=value ...]` sets DungeonMaster's public fields,
// plays the intro, then reads one command a line from standard input (see Scene.Run) until the input
// ends or the game quits.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
		Host.DataPath = Environment.GetEnvironmentVariable("GAME_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), "data");
		Directory.CreateDirectory(Host.DataPath);
		try { Scene.Start(args); }
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
		{
			Console.Error.WriteLine("error: " + e.Message);
			return 2;
		}
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
			Console.Write(Scene.Run(line));
		PlayerPrefs.Save();
		return 0;
	}
}
