/*
 * Tests the coin and scenery scripts of Level1 through the GameTest host, reading positions,
 * rotations, scales and components straight from Engine.objects. Most tests use
 * PlayLevel1StandingStill, so time runs while nothing is collected. The tests that depend on
 * random choices seed UnityEngine.Random with InitState before entering the level, so the picks
 * repeat from run to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

public class CoinTests : GameTest
{
	// The level runs, the Monster standing still, so that nothing is collected.
	static void PlayLevel1StandingStill()
	{
		PlayLevel1();
		Monster.GetComponent<CharacterController>().maxSpeed = 0;
	}

	/// <summary>
	/// Local position, so ringCoin's values are relative to its parent, while the world x is
	/// checked separately.
	/// </summary>
	static Vector3 At(string name) => Obj(name).transform.localPosition;

	[Fact]
	public void CGMovTurnsItsCoinByItsAnglesASecond()
	{
		PlayLevel1StandingStill();
		var coin = Obj("coin").transform;
		var before = coin.eulerAngles.y;
		// Wait(1) runs round(1 / 0.02) = 50 frames at timeScale 1, so the test expects a turn of
		// 180 degrees per second.
		Game.Wait(1);
		Assert.Equal(before + 180, coin.eulerAngles.y, 0.01);
	}

	[Fact]
	public void CoinBounceBobsAroundTheOffsetsEachWay()
	{
		PlayLevel1StandingStill();
		Obj("bounceCoin").GetComponent<CoinBounce>().xOffSet = 0.5f;
		Obj("bounceCoinSide").GetComponent<CoinBounce>().yOffSet = 0.5f;
		Obj("bounceCoinBack").GetComponent<CoinBounce>().yOffSet = 0.5f;
		Game.Wait(1);
		// t includes the menu time before the level, because Time.time is never reset after
		// Game.Start; wave is the expected swing of 0.3 at 3 radians a second.
		float t = Time.time, wave = MathF.Sin(t * 3) * 0.3f;
		Assert.Equal((8f, -1.5f + wave), (At("bounceCoin").x, At("bounceCoin").y));
		Assert.Equal((9 + MathF.Cos((t - 0.5f) * 3) * 0.3f, -2f), (At("bounceCoinSide").x, At("bounceCoinSide").y));
		Assert.Equal((10 - wave, -2f), (At("bounceCoinBack").x, At("bounceCoinBack").y));
		Assert.Equal((0f, MathF.Sin(t) * 0.3f), (At("ringCoin").x, At("ringCoin").y));
		Assert.Equal(11, Obj("ringCoin").transform.position.x);
	}

	[Fact]
	public void CoinScalePulsesFromTheStartingScale()
	{
		PlayLevel1StandingStill();
		Game.Wait(0.3f);
		// Folds a into a 0-to-1-and-back wave of period 2: a = 2.3 gives 0.3, and a = 1.4 gives
		// 0.6.
		float PingPong(float a) => a % 2 <= 1 ? a % 2 : 2 - a % 2;
		var scale = Obj("scaleCoin").transform.localScale;
		Assert.Equal(MathF.Sin(180 * PingPong(Time.time + 0.25f) / 2), scale.x, 0.001);
		Assert.Equal(MathF.Sin(180 * PingPong(Time.time + 0.5f) / 2), scale.y, 0.001);
	}

	[Fact]
	public void CoinTransGoesThereAndBackWaitingOnlyTheFirstTime()
	{
		PlayLevel1StandingStill();
		var heights = new List<float>();
		for (int i = 0; i < 8; i++)
		{
			Game.Wait(0.5f);
			heights.Add(At("transCoin").y);
		}
		// Heights are rounded to the nearest 0.5, for example -1.26 becomes -1.5. Sampled every
		// half second, the coin rises from -2 to -1, stays for one sample, and returns to -2. It
		// then climbs again with no stay at the top.
		Assert.Equal(new[] { -2, -1.5, -1, -1, -1.5, -2, -1.5, -1 }, heights.Select(h => Math.Round(h * 2) / 2));
		Assert.Equal(90 * 4, Obj("transCoin").transform.eulerAngles.z, 2);
	}

	[Fact]
	public void MagneticCoinsInTheMonstersRangeFlyToIt()
	{
		PlayLevel1();
		// RunTo steps single frames until the Monster's x reaches the target, so the check happens
		// just past 11.5.
		RunTo(11.5f);
		Assert.Equal(Monster.transform.position.x, Obj("MagnetRange").transform.position.x, 0.1);
		Assert.Equal(3, Engine.objects.Count(o => o.name == "magnetCoin" && o.transform.position.y == 1));
		RunTo(14.5f);
		// Obj gives null once no object of that name is left, so every magnetCoin must be gone.
		Assert.Null(Obj("magnetCoin"));
	}

	[Fact]
	public void ACoinLeftOutOfViewIsDestroyed()
	{
		PlayLevel1();
		// Game.Frame sends OnBecameInvisible to renderers left of the Monster's x minus 8, here
		// 46.1 - 8 = 38.1. The child at 39 is still in view, so it alone remains.
		RunTo(46.1f);
		var switchedOff = Obj("Deactivator").transform;
		Assert.Single(switchedOff.Cast<Transform>());
		Assert.Equal(39, switchedOff.Cast<Transform>().Single().position.x);
	}

	[Fact]
	public void X_CRSGivesOneCoinControllerToAllOrToEachNamedGroup()
	{
		Random.InitState(7);
		EnterLevel1();
		// Collects the distinct controller names among the group's children of that name;
		// Assert.Single then requires that they all share one controller.
		string[] Controllers(string group, string child) =>
			Obj(group).transform.Cast<Transform>().Where(c => c.name == child).Select(c => c.GetComponent<Animator>().runtimeAnimatorController.name).Distinct().ToArray();
		var names = new[] { "Orange_Coin_0", "Green_Coin_0", "Blue_Coin_0", "Simple_Coin_0" };
		Assert.Contains(Assert.Single(Controllers("coinsAlike", "coin")), names);
		Assert.Contains(Assert.Single(Controllers("coinsByGroup", "coinA")), names);
		Assert.Contains(Assert.Single(Controllers("coinsByGroup", "coinB")), names);
	}

	[Fact]
	public void RandomVegPicksFromItsGroupSetsItLowerAndMirrors()
	{
		Random.InitState(3);
		EnterLevel1();
		// Sets the expected drop below the -2 baseline for each sprite-name prefix. First takes
		// the first key that the name starts with, so a sprite cactus-S-4 is expected at -2.1.
		var lower = new Dictionary<string, float> { ["bush"] = 0, ["cactus-S-1"] = -0.2f, ["cactus-S-2"] = -0.2f, ["cactus-S-3"] = 0, ["cactus-S-4"] = -0.1f, ["flower"] = -0.1f };
		foreach (var (name, kinds) in new[] { ("veg", "bush flower"), ("vegBush", "bush"), ("vegCactus", "cactus"), ("vegFlower", "flower") })
		{
			var veg = Obj(name);
			var sprite = veg.GetComponent<SpriteRenderer>().sprite.name;
			// The kind is the text before the first dash, so cactus-S-2 counts as cactus.
			Assert.Contains(sprite.Split('-')[0], kinds.Split(' '));
			Assert.Equal(-2 + lower.First(l => sprite.StartsWith(l.Key)).Value, veg.transform.position.y, 0.001);
			Assert.Contains(veg.transform.eulerAngles.y, new[] { 0f, 180f });
		}
	}

	[Fact]
	public void DeactivatorSwitchesOffTheCollidersOfItsChildren()
	{
		PlayLevel1();
		var deactivator = Obj("Deactivator").GetComponent<Deactivator>();
		// selectedUnits must hold exactly the Deactivator's children, in child order.
		Assert.Equal(deactivator.transform.Cast<Transform>(), deactivator.selectedUnits);
		Assert.All(deactivator.selectedUnits, unit => Assert.False(unit.GetComponent<Collider2D>().enabled));
	}
}
