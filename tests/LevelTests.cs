/*
 * Plays Level1, and Level3 with some gems removed, through the GameTest helpers. It checks the
 * printed lines, PlayerPrefs, HelperScript statics and object state for the tap-to-start pause,
 * running, jumping, coins, gems, labels, finishing, stars, unlocking, the killer object, Escape
 * and ads. Places in the level are reached by frame-stepping with RunTo or Game.Wait.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static CharacterController Character => Monster.GetComponent<CharacterController>();

	[Theory]
	[InlineData("click", false)]
	[InlineData("Space", false)]
	[InlineData("touch", true)]
	public void TheLevelWaitsWithTimeStoppedUntilTheTap(string tap, bool mobile)
	{
		EnterLevel1(mobile);
		// Before the tap, timeScale is 0, so Engine.Frame gives a deltaTime of 0.02 × 0 = 0, and
		// neither time nor the Monster moves.
		Game.Wait(1);
		var x = Monster.transform.position.x;
		Game.Wait(1);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(x, Monster.transform.position.x);
		Assert.True(Obj("TapToStart").GetComponent<Renderer>().enabled);

		if (tap == "click") Game.Click("TapToStart");
		else Game.Hold(tap, 0);
		Game.Wait(1);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Obj("TapToStart").GetComponent<Renderer>().enabled);
		Assert.True(Monster.transform.position.x > x + 3);
	}

	[Fact]
	public void TheMonsterRunsAtMaxSpeedAndTheLevelMoverShiftsDownToMinus16()
	{
		PlayLevel1();
		// Wait(0.1) is 5 frames, which lets the run settle before the 1-second measurement.
		Game.Wait(0.1f);
		var background = Obj("Background").transform;
		var start = background.position.x;
		Game.Wait(1);
		Assert.Equal(4, Monster.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(start - 0.175f, background.position.x, 0.001);

		// canMove is static, so it is set back to true below; otherwise the pause would carry into
		// later tests, since Game.Start does not reset it.
		CharacterController.canMove = false;
		// One frame lets the pause take effect before the position is taken as the baseline.
		Game.Frame();
		var paused = background.position.x;
		Game.Wait(0.1f);
		Assert.Equal(paused, background.position.x);
		CharacterController.canMove = true;

		// Placing the background at -16 checks that the mover stops there instead of shifting
		// further.
		background.position = new Vector3(-16, 0, 0);
		Game.Wait(0.1f);
		Assert.Equal(-16, background.position.x);
	}

	[Theory]
	[InlineData("Space", false)]
	[InlineData("touch", true)]
	public void AJumpFromTheGroundRisesAndHoldingItGlides(string key, bool mobile)
	{
		EnterLevel1(mobile);
		// This first tap only starts the level; the wait lets the Monster stand on the ground.
		Game.Hold(key, 0);
		Game.Wait(0.5f);
		Assert.True(Monster.GetComponent<Animator>().GetBool("Ground"));

		Game.Hold(key, 0);
		Assert.True(Monster.GetComponent<Rigidbody2D>().velocity.y > 5);
		Assert.Contains("particles: dustParticles(Clone)", Output);
		Game.Wait(0.3f);
		Assert.False(Monster.GetComponent<Animator>().GetBool("Ground"));
		Assert.Contains("sound: jump", Output);
		Game.Wait(1);
		Assert.Contains("particles: dustParticlesLand(Clone)", Output);

		// Holding for 0.5 s is 25 frames; the Monster is expected to glide and stay above 0.
		Game.Hold(key, 0.5f);
		Assert.True(Monster.transform.position.y > 0);
	}

	[Fact]
	public void NoGlideAfterDeactivateJumpAndFallingIsCappedAt13()
	{
		PlayLevel1();
		Game.Hold("Space", 1);
		var slowest = 0f;
		// Tracks the most negative vertical speed while falling. It starts at 0, so only falling
		// counts, and it is expected to level off at exactly -13.
		while (Monster.transform.position.y > -1.9f)
		{
			Game.Frame();
			slowest = System.Math.Min(slowest, Monster.GetComponent<Rigidbody2D>().velocity.y);
		}
		Assert.Equal(-13, slowest);

		RunTo(42.5f);
		// After 42.5, holding Space for 0.5 s is expected not to lift the Monster above -1.
		Game.Hold("Space", 0.5f);
		Assert.True(Monster.transform.position.y < -1);
	}

	[Fact]
	public void ACoinScoresIsRemovedSparklesAndSoundsInTurn()
	{
		PlayLevel1();
		var coins = Engine.objects.Count(o => o.name == "coin");
		RunTo(2.3f);
		Assert.Equal(100, HelperScript.score);
		Assert.Equal(coins - 1, Engine.objects.Count(o => o.name == "coin"));
		var sparkle = Engine.objects.Single(o => o.name.StartsWith("PF-CPSG"));
		Assert.Contains("particles: " + sparkle.name, Output);
		// 0.7 s is 35 frames, and the 0.12 s that follows adds 6 more. The sparkle is expected to
		// last past 0.7 s but to be gone by 0.82 s.
		Game.Wait(0.7f);
		Assert.Contains(sparkle, Engine.objects);
		Game.Wait(0.12f);
		Assert.DoesNotContain(sparkle, Engine.objects);

		RunTo(30);
		var sounds = Lines.Where(l => l.StartsWith("sound: coin")).ToArray();
		// Coin sounds step from coin1 to coin6 and then start again at coin1.
		Assert.Equal(new[] { "sound: coin1 3", "sound: coin2 3", "sound: coin3 3", "sound: coin4 3", "sound: coin5 3", "sound: coin6 3", "sound: coin1 3" }, sounds.Take(7));
		Assert.Equal(13, sounds.Length);
		RunTo(31);
		Game.Wait(0.3f);
		// By x = 30 there are 13 coin sounds, indexes 0 to 12. A steady six-step cycle would make
		// index 13 coin2, but the test expects coin1 here.
		Assert.Equal("sound: coin1 3", Lines.Where(l => l.StartsWith("sound: coin")).ElementAt(13));
	}

	[Fact]
	public void AGemCountsAndItsSocketLightsGrowsAndSettles()
	{
		PlayLevel1();
		RunTo(18.6f);
		Assert.Equal(1, HelperScript.gemsCollected);
		Assert.True(HelperScript.collectedPinkGem);
		Assert.Null(Obj("PinkGem"));
		Assert.Contains("particles: EX_1(Clone)", Output);
		Game.Wait(0.3f);
		Assert.Contains("sound: gem 2", Output);
		var pink = Obj("PinkSocket");
		Assert.Equal(1, pink.GetComponent<SpriteRenderer>().color.a);
		// The collected gem's socket is lit with alpha 1 and scale 0.8, while an uncollected
		// socket stays at alpha 0.4 and scale 1.
		Assert.Equal(0.8f, pink.transform.localScale.x);
		Assert.Equal(0.4f, Obj("GreenSocket").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1, Obj("GreenSocket").transform.localScale.x);
		Game.Wait(0.8f);
		// After another 0.8 s, the pink socket settles at scale 0.6.
		Assert.Equal(0.6f, pink.transform.localScale.x);
		Assert.Contains("particles: Pink_S(Clone) at (-3, 3)", Output);
		Assert.Contains("sound: gemToSocket 1.5", Output);
	}

	[Fact]
	public void TheLabelsFollowScoreLevelAndGems()
	{
		PlayLevel1();
		RunTo(20.6f);
		// The extra frame lets the labels update after the last collection before they are read.
		Game.Frame();
		Assert.Equal("Score: " + HelperScript.score, Obj("ScoreLabel").GetComponent<TextMesh>().text);
		Assert.NotEqual(0, HelperScript.score);
		Assert.Equal("Level 1", Obj("LevelLabel").GetComponent<TextMesh>().text);
		Assert.Equal("Gems: 2/3", Obj("GemsLabel").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TheFireworksPlayWithTheFinishSoundAndSpeedUp()
	{
		PlayLevel1();
		RunTo(45.1f);
		Assert.Equal(4, Character.maxSpeed);
		RunTo(45.5f);
		Assert.Equal(5, Character.maxSpeed);
		RunTo(50);
		Game.Wait(0.2f);
		Assert.Equal(5.5f, Character.maxSpeed);
		// Fireworks F1 to F5 are expected at x 46 to 50 on y 0, and the finish sound five times.
		for (int i = 1; i <= 5; i++) Assert.Contains("particles: F" + i + " at (" + (45 + i) + ", 0)", Output);
		Assert.Equal(5, Lines.Count(l => l == "sound: finish 2"));
	}

	/// <summary>
	/// Steps up to 1000 frames, 20 s of game time, until a new scene is loaded at the end of a
	/// frame. The extra frame then gives the new scene's scripts Start and a first Update before
	/// the test reads them.
	/// </summary>
	static void RunToTheFinish()
	{
		var level = Application.loadedLevelName;
		for (int i = 0; i < 1000 && Application.loadedLevelName == level; i++) Game.Frame();
		Game.Frame();
	}

	[Fact]
	public void FinishingWithAllGemsGivesThreeStarsAndOpensTheNextLevel()
	{
		PlayLevel1();
		RunToTheFinish();
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal("Level 2", Obj("LevelLabel").GetComponent<TextMesh>().text);
		Assert.Equal(3, PlayerPrefs.GetInt("Level1StarCount"));

		// Escape plus one frame opens the level select and runs its scripts' Start, so the buttons
		// show the stored stars.
		Game.Hold("Escape", 0);
		Game.Frame();
		var level1 = Obj("Level1").GetComponent<SelectLevelClick>();
		Assert.Equal(new[] { "star", "star", "star" }, new[] { level1.star1, level1.star2, level1.star3 }.Select(s => s.sprite.name));
		Assert.Equal("unlocked", PlayerPrefs.GetString("Level2"));
		Assert.True(Obj("Level2").GetComponent<SelectLevelClick>().levelNumberMesh.gameObject.activeSelf);
	}

	void FinishLevel3WithGems(int gems)
	{
		Game.Click("nextPage");
		Game.Click("Level3");
		Game.Click("TapToStart");
		// Destroys every gem after the first few in this colour order; with gems = 4, Gold and
		// Orange are removed.
		foreach (var colour in new[] { "Pink", "Green", "Blue", "Aqua", "Gold", "Orange" }.Skip(gems)) Object.Destroy(Obj(colour + "Gem"));
		RunToTheFinish();
	}

	[Fact]
	public void StarsFollowTheGemsOnlyRiseAndTheLastLevelLeadsBackToTheSelect()
	{
		// Level3 must be unlocked before Play, because the level select refuses locked levels.
		PlayerPrefs.SetString("Level3", "unlocked");
		Game.Click("Play");
		Game.Wait(1);
		FinishLevel3WithGems(4);
		Assert.Equal("LevelSelectScene", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Level3StarCount"));
		Assert.False(PlayerPrefs.HasKey("Level4"));

		// Finishing again with fewer gems must not lower the stored count of 2.
		FinishLevel3WithGems(1);
		Assert.Equal(2, PlayerPrefs.GetInt("Level3StarCount"));
		Assert.Equal(3, HelperScript.currentLevelNumber);
	}

	[Fact]
	public void TheKillerObjectRestartsTheLevelAndShowsTheInterstitial()
	{
		PlayLevel1();
		RunTo(38.5f);
		// The jump at 38.5 sends the Monster into the killer object, and the level is loaded a
		// second time.
		Game.Hold("Space", 0);
		Game.Wait(0.5f);
		Assert.Contains("ad: InterstitialAd YOUR_INTERSTITIAL_AD_UNIT_ID shown", Output);
		Assert.Equal(2, Lines.Count(l => l == "scene: Level1"));
		Assert.True(Monster.transform.position.x < 1);
	}

	[Fact]
	public void EscapeInALevelGoesToTheLevelSelect()
	{
		PlayLevel1();
		// Hold runs a single frame, and the load requested during that frame happens at its end,
		// so the scene has already changed here.
		Game.Hold("Escape", 0);
		Assert.Equal("LevelSelectScene", Application.loadedLevelName);
	}

	[Fact]
	public void EachLevelStartLoadsABannerAndAnInterstitialThatLeavingDestroys()
	{
		PlayLevel1();
		Game.Hold("Escape", 0);
		string[] ads = { "ad: BannerView YOUR_BANNER_AD_UNIT_ID ", "ad: InterstitialAd YOUR_INTERSTITIAL_AD_UNIT_ID " };
		// The filter starts at the first load of Level1. Each ad line carries a trailing space
		// before its state word, which is why the prefixes end in a space.
		Assert.Equal(new[] { ads[0] + "loaded", ads[1] + "loaded", ads[0] + "destroyed", ads[1] + "destroyed" },
			Lines.SkipWhile(l => l != "scene: Level1").Where(l => l.StartsWith("ad:")));
	}
}
