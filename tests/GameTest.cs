using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh, as the example does, and reads what it printed.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// Console output and all engine state are global, so the assembly attribute keeps the
		// tests from running side by side.
		Console.SetOut(output);
		Game.Start();
	}

	protected string Output => output.ToString();

	/// <summary>
	/// Each line is trimmed, so a trailing '\r' from Windows line ends is dropped.
	/// </summary>
	protected string[] Lines => Output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();

	// Any object of that name, active or not.
	protected static GameObject Obj(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	protected static GameObject Monster => Obj("Monster");

	protected static void EnterLevel1(bool mobile = false)
	{
		Application.isMobilePlatform = mobile;
		Game.Click("Play");
		Game.Wait(1);
		Game.Click("Level1");
		Game.Frame();
	}

	protected static void PlayLevel1()
	{
		EnterLevel1();
		Game.Click("TapToStart");
	}

	/// <summary>
	/// The loop runs until the Monster reaches x, so a Monster that stops short of it hangs the
	/// test.
	/// </summary>
	protected static void RunTo(float x)
	{
		while (Monster.transform.position.x < x) Game.Frame();
	}
}
