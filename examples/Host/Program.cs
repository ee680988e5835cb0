// Starts the game: PlayerPrefs.txt in the working folder, or the file named as the first argument, keeps the saved
// preferences; commands come one a line on standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.FilePath = args.Length > 0 ? args[0] : "PlayerPrefs.txt";
		var host = new GameHost();
		host.Boot();
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
			host.Execute(line);
	}
}
