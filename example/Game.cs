// The host: plays the Unity player's part for the example and the tests. It builds the scenes that a load names, runs
// frames, passes on the player's clicks, keys and touches, and stands in for the camera that follows the Monster.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Game
{
	const float HalfView = 8;
	static readonly HashSet<GameObject> outOfView = new HashSet<GameObject>();

	public static void Start(bool mobile = false)
	{
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.timeScale = 1;
		Application.isMobilePlatform = mobile;
		Engine.SceneLoader = Scenes.Build;
		Engine.Load("MenuScene");
	}

	public static void Frame(Action input = null)
	{
		Engine.Frame(input);
		Input.keysDown.Clear();
		var monster = GameObject.Find("Monster");
		if (monster == null) return;
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Renderer>() != null).ToList())
			if (o.transform.position.x < monster.transform.position.x - HalfView && outOfView.Add(o)) o.SendMessage("OnBecameInvisible");
	}

	static int Frames(float seconds) => Math.Max(1, (int)Math.Round(seconds / Engine.FixedStep));

	public static void Wait(float seconds)
	{
		for (int i = Frames(seconds); i > 0; i--) Frame();
	}

	// Mouse down on the object of that name, up on the next frame.
	public static void Click(string name)
	{
		var target = GameObject.Find(name);
		if (target == null) { Console.WriteLine("nothing named " + name); return; }
		Frame(() => target.SendMessage("OnMouseDown"));
		Frame(() => target.SendMessage("OnMouseUp"));
	}

	// A key (Space, Escape) or a touch, down on the first frame and held for the rest.
	public static void Hold(string key, float seconds)
	{
		for (int i = 0; i < Frames(seconds); i++)
		{
			if (key == "touch") Input.touches = new[] { new Touch { phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary } };
			else
			{
				var code = Enum.Parse<KeyCode>(key);
				Input.keysHeld.Add(code);
				if (i == 0) Input.keysDown.Add(code);
			}
			Frame();
		}
		Input.keysHeld.Clear();
		Input.touches = new Touch[0];
	}

	// The screen: each active object with what it shows.
	public static void Look()
	{
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			var line = o.name;
			var text = o.GetComponent<TextMesh>();
			var sprite = o.GetComponent<SpriteRenderer>();
			if (text != null) line += " \"" + text.text + "\"";
			if (sprite != null) line += " sprite " + sprite.sprite?.name + " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture);
			if (o.GetComponent<Renderer>()?.enabled == false) line += " hidden";
			Console.WriteLine(line + " scale " + (Vector2)o.transform.localScale + " at " + (Vector2)o.transform.position);
		}
	}

	public static void Run(TextReader commands)
	{
		for (string line; (line = commands.ReadLine()) != null;)
		{
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float Seconds(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
			try
			{
				switch (w.FirstOrDefault())
				{
					case null: break;
					case "click": Click(w[1]); break;
					case "press": Hold(w[1], 0); break;
					case "touch": Hold("touch", 0); break;
					case "hold": Hold(w[1], Seconds(2)); break;
					case "wait": Wait(Seconds(1)); break;
					case "look": Look(); break;
					default: throw new FormatException();
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("commands: click NAME, press KEY, hold KEY SECONDS, touch, hold touch SECONDS, wait SECONDS, look");
			}
		}
	}
}
