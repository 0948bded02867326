// Starts at MainMenu, or at the scene named on the command line, and plays one input line at a time:
// a number of frames, then the keys held and the axes (Name=value) for those frames.
using System;
using UnityEngine;

Game.Start(args.Length > 0 ? args[0] : "MainMenu");
for (string line; !Engine.quit && (line = Console.ReadLine()) != null; ) {
	if (Game.Step(line))
		Console.Write(Game.Screen());
	else
		Console.WriteLine("cannot read: " + line);
}
