/*
 * The example's entry: a player on the console. The optional argument names the PlayerPrefs file;
 * commands are read from standard input, one a line, until quit, the end of input or the game's quit.
 */
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Player player = new Player(Console.Out);
		player.Start(args.Length > 0 ? args[0] : null);
		string line;
		while ((line = Console.ReadLine()) != null && player.Run(line))
		{
		}
	}
}
