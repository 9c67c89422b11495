// The start: builds the scene and runs the game on typed commands, one a line, until quit or the
// end of input.
using System;

public static class Program
{
	public static void Main()
	{
		Console.WriteLine(Host.Help);
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Host.Run(line)) return;
		}
		Host.Run("quit");
	}
}
