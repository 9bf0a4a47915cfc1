/*
 * Checks the menu and the level select. Menu buttons shrink to 0.8 and sound on mouse down, then
 * act about half a second after release. In the level select, the tests check the pages, locks,
 * stars and the PlayerPrefs defaults against what the buttons show. PlayerPrefs starts empty in
 * every test, because Game.Start clears it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenuButtonsClickShrinkAndActHalfASecondLater()
	{
		var facebook = Obj("Facebook");
		// Down and up go in separate frames, so the shrunk scale can be read between them.
		Game.Frame(() => facebook.SendMessage("OnMouseDown"));
		Assert.Equal(0.8f, facebook.transform.localScale.x);
		Assert.Contains("sound: btnClick 1", Output);
		Game.Frame(() => facebook.SendMessage("OnMouseUp"));
		// At 0.4 s after release no url has been opened; by 0.6 s it has, and the scale is back to
		// 1.
		Game.Wait(0.4f);
		Assert.DoesNotContain("url:", Output);
		Game.Wait(0.2f);
		Assert.Equal(1f, facebook.transform.localScale.x);
		Assert.Contains("url: https://www.facebook.com/bravoria", Output);

		foreach (var button in new[] { "MoreGames", "TryGame", "Rate" }) Game.Click(button);
		Game.Wait(1);
		// The three further buttons plus Facebook make four url lines.
		Assert.Equal(4, Lines.Count(l => l.StartsWith("url:")));
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.examplegames.swingcopters2", Output);
		Game.Click("Play");
		Game.Wait(1);
		Assert.Equal("LevelSelectScene", Application.loadedLevelName);
	}

	[Fact]
	public void LevelButtonsShowLocksStarsAndOpenOnlyUnlockedLevels()
	{
		PlayerPrefs.SetString("Level2", "unlocked");
		PlayerPrefs.SetInt("Level2StarCount", 2);
		Game.Click("Play");
		Game.Wait(1);

		Assert.Equal("unlocked", PlayerPrefs.GetString("Level1"));
		Assert.Equal("locked", PlayerPrefs.GetString("Level3"));
		// The default of -1 shows that the level select wrote 0 for Level3, rather than leaving
		// the key absent.
		Assert.Equal(0, PlayerPrefs.GetInt("Level3StarCount", -1));
		Assert.Equal("Level3", PlayerPrefs.GetString("LastLevelName"));
		var level2 = Obj("Level2").GetComponent<SelectLevelClick>();
		Assert.Equal("2", level2.levelNumberMesh.text);
		Assert.False(level2.lockedIcon.activeSelf);
		Assert.Equal(new[] { "star", "star", "star-empty" }, new[] { level2.star1, level2.star2, level2.star3 }.Select(s => s.sprite.name));
		var level3 = Obj("Level3").GetComponent<SelectLevelClick>();
		Assert.True(level3.lockedIcon.activeSelf);
		Assert.False(level3.levelNumberMesh.gameObject.activeSelf);

		Game.Click("nextPage");
		Game.Click("Level3");
		// Clicking the locked Level3 and waiting 0.1 s must leave the level select loaded.
		Game.Wait(0.1f);
		Assert.Equal("LevelSelectScene", Application.loadedLevelName);
		Game.Click("previousPage");
		Game.Click("Level2");
		// Click's two frames are enough here, because the load happens at the end of a frame.
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(2, HelperScript.currentLevelNumber);
	}

	[Fact]
	public void PagesShowOneAtATimeWithTheirButtons()
	{
		Game.Click("Play");
		Game.Wait(1);
		Assert.True(Obj("page1").activeSelf);
		Assert.False(Obj("page2").activeSelf);
		Assert.False(Obj("previousPage").activeSelf);

		Game.Click("nextPage");
		Assert.False(Obj("page1").activeSelf);
		Assert.True(Obj("page2").activeSelf);
		Assert.False(Obj("nextPage").activeSelf);
		Assert.True(Obj("previousPage").activeSelf);

		Game.Click("previousPage");
		Assert.True(Obj("page1").activeSelf);
		Assert.True(Obj("nextPage").activeSelf);
		Assert.False(Obj("previousPage").activeSelf);
	}

	[Fact]
	public void EscapeInTheLevelSelectGoesBackToTheMenu()
	{
		Game.Click("Play");
		Game.Wait(1);
		// One Escape frame returns to the menu, since the load runs at the end of that frame.
		Game.Hold("Escape", 0);
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}
}
