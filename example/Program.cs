using System;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It registers the menu scene "UI2" and the play scenes
/// "map1".."map6", loads UI2, then runs one frame after each command read from standard input.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register (null);
		Application.quitting += () => Commands.quit = true;
		Application.LoadLevel (0);
		Application.Frame (Commands.frame);
		string line;
		while (!Commands.quit && (line = Console.ReadLine ()) != null) {
			Commands.Run (line);
		}
	}
}
