// The start: plays Unity's host part. It registers the scenes, opens the one named (the splash
// by default), then takes the player's commands from standard input until its end.
using System;
using UnityEngine;

Scenes.Register();
Engine.Start(args.Length > 0 ? args[0] : "splash");
Player.Run(Console.In);
