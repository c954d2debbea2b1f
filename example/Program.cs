// The start: does the host's part for the game's scripts (see Host), then runs the commands read
// from standard input, one a line, until it ends.
using System;

public static class Program
{
	public static int Main()
	{
		Host.Start(true);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(Host.Run(line));
			}
			catch (ArgumentException e)
			{
				Console.WriteLine("bad command: " + e.Message);
			}
			catch (FormatException e)
			{
				Console.WriteLine("bad command: " + e.Message);
			}
		}
		Host.Stop();
		return 0;
	}
}
