// The scenes that the Unity editor would have saved: MenuScene, LevelSelectScene and Level1 to Level3, with only the
// objects that the scripts look up, act on or are attached to, and their inspector values.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Layer of the ground object. CharacterController's whatIsGround is 1 &lt;&lt; 8 = 256, so its
	/// ground checks through OverlapCircle match only colliders on this layer.
	/// </summary>
	const int GroundLayer = 8;
	/// <summary>
	/// Index i picks the one true gem flag of GUIgemsScript, the socket's x of i - 3, the gem's x
	/// of 19 + 2i and its tag G_ plus the colour; Pink is index 0, so its socket is at x -3 and its
	/// gem at x 19.
	/// </summary>
	static readonly string[] Colours = { "Pink", "Green", "Blue", "Aqua", "Gold", "Orange" };

	/// <summary>
	/// Any name starting with Level builds the same layout, so Level1 to Level3 differ only in
	/// their name. A name that matches no branch builds nothing.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "MenuScene") Menu();
		else if (scene == "LevelSelectScene") LevelSelect();
		else if (scene.StartsWith("Level")) Level();
	}

	static GameObject Obj(string name, float x, float y, params Component[] parts) => Obj(name, null, x, y, parts);

	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to the parent. Parts are
	/// added in order and each script wakes as it is added, so a script's Awake sees only the parts
	/// listed before it.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, float x, float y, params Component[] parts)
	{
		var o = new GameObject(name);
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		foreach (var part in parts) o.AddComponent(part);
		return o;
	}

	static GameObject Tagged(string tag, GameObject o)
	{
		o.tag = tag;
		return o;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static Collider2D Trigger(float width = 0.5f, float height = 0.5f) => new Collider2D { isTrigger = true, size = new Vector2(width, height) };

	static GameObject Coin(string name, GameObject parent, float x, float y, string tag, Component motion = null)
	{
		// The motion script is added last, after the sprite, animator, trigger and DestroCoin are
		// already on the coin.
		var coin = Tagged(tag, Obj(name, parent, x, y, new SpriteRenderer(), new Animator(), Trigger(), new DestroCoin()));
		if (motion != null) coin.AddComponent(motion);
		return coin;
	}

	static void Menu()
	{
		Obj("HelperScript", 0, 0, new HelperScript());
		var click = Clip("btnClick");
		string[] buttons = { "Play", "Facebook", "MoreGames", "TryGame", "Rate" };
		// Buttons run down from y 2 to y -2, and exactly one of the five flags is true, chosen by
		// index: i = 0 makes Play.
		for (int i = 0; i < buttons.Length; i++)
			Obj(buttons[i], 0, 2 - i, new SpriteRenderer(), new AudioSource(),
				new btnScale { btnClick = click, PlayGame = i == 0, Facebook = i == 1, MoreGames = i == 2, TryGame = i == 3, RateButton = i == 4 });
	}

	static void LevelSelect()
	{
		Sprite earned = new Sprite { name = "star" }, notEarned = new Sprite { name = "star-empty" };
		GameObject[] pages = { Obj("page1", 0, 0), Obj("page2", 0, 0) };
		for (int n = 1; n <= 3; n++)
		{
			// n / 3 puts Level1 and Level2 on page1 and Level3 on page2; n % 3 * 3 - 3 gives x 0,
			// 3 and -3 for n = 1, 2 and 3.
			var button = Obj("Level" + n, pages[n / 3], n % 3 * 3 - 3, 0, new SpriteRenderer());
			// Stars sit one unit under the button at x -1, 0 and 1 from it, and start with the
			// empty sprite.
			SpriteRenderer Star(int i) => Obj("star" + i, button, i - 2, -1, new SpriteRenderer { sprite = notEarned }).GetComponent<SpriteRenderer>();
			// The stars, lock and number are built inside the initialiser, before AddComponent, so
			// they exist when SelectLevelClick wakes. Only Level1 is not locked by default.
			button.AddComponent(new SelectLevelClick
			{
				LevelName = "Level" + n, lvlNumber = n, levelArguments = 6, lockedByDefault = n > 1, isLastLevel = n == 3,
				star1 = Star(1), star2 = Star(2), star3 = Star(3), earnedStar = earned, notEarnedStar = notEarned,
				lockedIcon = Obj("lock", button, 0, 0, new SpriteRenderer { sprite = new Sprite { name = "lock" } }),
				levelNumberMesh = Obj("number", button, 0, 0, new TextMesh()).GetComponent<TextMesh>()
			});
		}
		GameObject next = Obj("nextPage", 4, -3, new SpriteRenderer()), previous = Obj("previousPage", -4, -3, new SpriteRenderer());
		// Both arrows get the same component with the same page and button references.
		foreach (var button in new[] { next, previous })
			button.AddComponent(new NextLevelPage { levelPages = pages, nextButton = next, previousButton = previous });
		Obj("LevelSelectBack", 0, 0, new LevelSelectBack());
	}

	// Left to right: coins, moving coins, magnetic coins, gems, coloured coins, switched-off coins, the killer object
	// above the path, the marks, the fireworks and the finish.
	static void Level()
	{
		// The ground is 120 wide around x 50, so it spans x -10 to 110, with its top at y -2.5.
		Obj("ground", 50, -3, new SpriteRenderer(), new Collider2D { size = new Vector2(120, 1) }).layer = GroundLayer;
		Obj("Background", 0, 0, new SpriteRenderer(), new MoveLevel());
		// Five firework triggers F1 to F5 at x 46 to 50, ten units tall so the Monster crosses
		// them at any height.
		for (int i = 1; i <= 5; i++) Tagged("F" + i, Obj("F" + i, 45 + i, 0, new ParticleSystem(), Trigger(0.5f, 10)));
		string[] marks = { "DeactivateJump", "closeToFinishMark", "stopCameraMark", "levelFinished" };
		// Each mark's tag equals its name, and x pairs with the name by index: DeactivateJump 42,
		// closeToFinishMark 44, stopCameraMark 45, levelFinished 54.
		for (int i = 0; i < marks.Length; i++) Tagged(marks[i], Obj(marks[i], new[] { 42, 44, 45, 54 }[i], 0, Trigger(0.5f, 10)));
		// Spanning y -0.5 to 0.5, it misses a grounded Monster, whose top is at -1.5, and is met
		// only during a jump.
		Tagged("killerObject", Obj("killerObject", 40, 0, new SpriteRenderer(), Trigger(1, 1)));

		// The Monster's default 1 by 1 collider puts its bottom at -2.5, right on the ground's
		// top. Its rigidbody lets it set off the triggers of coins, gems and marks, which have
		// none.
		var monster = Tagged("Player", Obj("Monster", 0, -2, new SpriteRenderer(), new Animator(), new AudioSource(), new Rigidbody2D { gravityScale = 3 }, new Collider2D()));
		// groundCheck is made before the script is added. It sits at world y -2.5, so
		// OverlapCircle finds the ground at distance 0.
		monster.AddComponent(new CharacterController
		{
			maxSpeed = 4, JumpForce = 400, groundCheck = Obj("groundCheck", monster, 0, -0.5f).transform, whatIsGround = 1 << GroundLayer,
			jumpSound = Clip("jump"), pickupCoin = Clip("coin"), pickupGem = Clip("gem"), finishEffectSound = Clip("finish"),
			coinSounds = Enumerable.Range(1, 6).Select(i => Clip("coin" + i)).ToArray()
		});
		// Gravity 0 keeps the magnet range from falling. Its own rigidbody lets its 6 by 6 trigger
		// meet the coins.
		Tagged("Magnet", Obj("MagnetRange", 0, -2, new Rigidbody2D { gravityScale = 0 }, Trigger(6, 6), new CoinMagnerRange()));

		// A plain Renderer gives Look something to report as hidden.
		Obj("TapToStart", 0, 1, new Renderer(), new TextMesh { text = "Tap to start" }, new TapToStartScript());
		Obj("ScoreLabel", -6, 4, new TextMesh(), new GUILabels { scoreLabel = true });
		Obj("LevelLabel", 0, 4, new TextMesh(), new GUILabels { levelLabel = true });
		Obj("GemsLabel", 6, 4, new TextMesh(), new GUILabels { gemsLabel = true });
		var toSocket = Clip("gemToSocket");
		for (int i = 0; i < Colours.Length; i++)
		{
			Obj(Colours[i] + "Socket", i - 3, 3, new SpriteRenderer(), new AudioSource(), new GUIgemsScript
			{
				gemToSocket = toSocket, pinkGem = i == 0, greenGem = i == 1, blueGem = i == 2, aquaGem = i == 3, goldGem = i == 4, orangeGem = i == 5
			});
			Tagged("G_" + Colours[i], Obj(Colours[i] + "Gem", 19 + 2 * i, -2, new SpriteRenderer(), Trigger()));
		}

		// Four plain coins sit on the path at x 3 to 6.
		for (int i = 0; i < 4; i++) Coin("coin", null, 3 + i, -2, "C_Normal", new CGMov { yA = 180 });
		Coin("bounceCoin", null, 8, -1.5f, "C_Green", new CoinBounce { DownUp = true, yOffSet = -1.5f, movSpeed = 3, Magnitude = 0.3f });
		Coin("bounceCoinSide", null, 9, -2, "C_Green", new CoinBounce { UpDown = true, Horizontal = true, xOffSet = 9, movSpeed = 3, Magnitude = 0.3f, Delay = 0.5f });
		Coin("bounceCoinBack", null, 10, -2, "C_Green", new CoinBounce { DownUp = true, Horizontal = true, HorizSign = true, xOffSet = 10, movSpeed = 3, Magnitude = 0.3f });
		// ringCoin sits at local 0,0, so it ends up at 11,-2 through its parent coinRing.
		Coin("ringCoin", Obj("coinRing", 11, -2), 0, 0, "C_Blue", new CoinBounce { SingularItems = false, CollectionItems = true, UpDown = true, v3Axis = new Vector3(0, 1, 0), Magnitude = 0.3f });
		Coin("scaleCoin", null, 12, -2, "C_Normal", new CoinScale { X_Limit = 0.25f, Y_Limit = 0.5f, rate_of_brake = 2 });
		Coin("transCoin", null, 13, -2, "C_Orange", new CoinTrans { B_y = 1, CycleT = 1, delay = 0.5f, executeRotZ = 90 });
		// Three magnet coins sit at y 1, above the path, at x 15 to 17.
		for (int i = 0; i < 3; i++) Coin("magnetCoin", null, 15 + i, 1, "C_Orange", new CoinMagnet());

		// X_CRS wakes as each parent is made, before the coins below are added as its children.
		var allAlike = Obj("coinsAlike", 31, -2, new X_CRS { FullRandom = true, EnableSync = true });
		var byGroup = Obj("coinsByGroup", 34, -2, new X_CRS
		{
			GroupRandom = true, EnableSync = true,
			IGroup = new[] { new X_CRS.Group { GroupLabel = "first", GroupName = "coinA" }, new X_CRS.Group { GroupLabel = "second", GroupName = "coinB" } }
		});
		// Coins land at x 31 and 32 under coinsAlike, and coinA at 34 and 35 and coinB at 36 and
		// 37 under coinsByGroup.
		for (int i = 0; i < 2; i++)
		{
			Coin("coin", allAlike, i, 0, "C_Blue");
			Coin("coinA", byGroup, i, 0, "C_Blue");
			Coin("coinB", byGroup, 2 + i, 0, "C_Green");
		}
		// The Deactivator starts with an empty selectedUnits list; its two coins are at x 38 and
		// 39.
		var switchedOff = Obj("Deactivator", 38, -2, new Deactivator { selectedUnits = new List<Transform>() });
		for (int i = 0; i < 2; i++) Coin("coin", switchedOff, i, 0, "C_Normal");

		// Plants sit at x 2, 7, 12 and 17. The first has the empty group and is the only one with
		// Syncronize false.
		string[] groups = { "", "Bush", "Cactus", "Flower" };
		for (int i = 0; i < groups.Length; i++)
			Obj("veg" + groups[i], 2 + 5 * i, -2, new SpriteRenderer(), new RandomVeg { Syncronize = i > 0, SyncGroup = groups[i], IgnoreIntervalA = 4, IgnoreIntervalB = 7 });
	}
}
