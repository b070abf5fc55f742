using System;

// The start: does the Unity player's part. Loads the menu, then reads commands from standard input,
// one a line (see the README), and prints what they show.
public static class Program
{
	public static void Main(string[] args)
	{
		bool android = Array.IndexOf(args, "--android") >= 0;
		int p = Array.IndexOf(args, "--prefs");
		Host host = new Host(p >= 0 ? args[p + 1] : "game.prefs", android);
		Console.WriteLine(host.Do("show"));
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			string output = host.Do(line);
			if (output != "") Console.WriteLine(output);
		}
	}
}
