// The start: plays the Unity player's part, from MenuScene, one command a line from standard input; `mobile` plays as on a phone.
using System;
using System.Linq;

Game.Start(args.Contains("mobile"));
Game.Run(Console.In);
