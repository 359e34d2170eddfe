// The start: loads scene 0 on a data folder and plays the game on typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the data folder is "data"; Start builds scene 0 before the first
		// command is read.
		Engine.Start(args.Length > 0 ? args[0] : "data", Scenes.All());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// At most two words, so the name in "tap NAME" may contain spaces.
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// A "tap NAME" that finds its object matches no branch; the final test on "tap" keeps
			// it from printing the help.
			if (words[0] == "quit") break;
			else if (words[0] == "tap" && words.Length == 1) Scenes.TapGround();
			else if (words[0] == "tap" && !Scenes.Tap(words[1])) Console.WriteLine("no active object called " + words[1]);
			else if (words[0] == "back") Engine.Back();
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Engine.Run(seconds);
			else if (words[0] == "show") Console.WriteLine(Scenes.Show());
			else if (words[0] != "tap") Console.WriteLine("commands: tap, tap NAME, back, wait SECONDS, show, quit");
		}
		Engine.Flush();
	}
}
