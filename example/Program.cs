using System;
using UnityEngine;

// Runs the game's scenes from typed commands, one a line (see README.md).
public class Program
{
	public static void Main()
	{
		Host host = new Host();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			host.Command(line);
		}
		PlayerPrefs.Save();
	}
}
