/*
 * Drives the main menu, the race and elimination options and the track select with clicks and
 * keys. It checks the PlayerPrefs they store, which screens end up enabled and which level or page
 * is opened. The statics are shared between tests, so the tests run one at a time.
 */
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each one starts with no stored preferences.
	/// </summary>
	public MenuTests() => PlayerPrefs.DeleteAll();

	// The menu scene after Enter in the showroom, which opens the main menu.
	static MenuScene Menu()
	{
		MenuScene scene = new MenuScene();
		Engine.Frame(key: KeyCode.Return);
		return scene;
	}

	static void Click(float x, float y) => Engine.Frame(new Vector2(x, y));

	[Fact]
	public void MainMenuStoresTheModeAndOpensItsScreen()
	{
		MenuScene scene = Menu();
		// The main menu buttons lie on the x 400 column at y 190, 245, 300, 355 and 410. The first
		// click disables the menu, so each later mode starts from a fresh one.
		Click(400, 190);
		Assert.Equal("TestDrive", PlayerPrefs.values["raceModePref"]);
		Assert.True(scene.sceneSelect.enabled);
		Assert.False(scene.menu.enabled);
		scene = Menu();
		Click(400, 245);
		Assert.Equal("Race", PlayerPrefs.values["raceModePref"]);
		Assert.True(scene.raceOptions.enabled);
		scene = Menu();
		Click(400, 300);
		Assert.Equal("Elimination", PlayerPrefs.values["raceModePref"]);
		Assert.True(scene.eliminationOptions.enabled);
		scene = Menu();
		Click(400, 355);
		Assert.Equal("http://www.gamestudio.example/x-speed-race.html", Application.openedURL);
		Click(400, 410);
		Assert.Equal("http://www.gamestudio.example/", Application.openedURL);
	}

	[Fact]
	public void RaceOptionsAreStoredAndShownAgainOnStart()
	{
		Menu();
		Click(400, 245);
		// Toolbar segments split the rect evenly. On the four-part difficulty bar from x 300 to
		// 600, x 480 gives (480-300)*4/300 = 2.4, so segment 2. In the same way, 560 gives 3 on
		// the opponents bar and 570 gives 4 on the five-part laps bar.
		Click(480, 165);
		Click(560, 225);
		Click(570, 285);
		Assert.Equal(2, PlayerPrefs.values["difficultyPrefs"]);
		Assert.Equal(3, PlayerPrefs.values["opponentsPrefs"]);
		Assert.Equal(4, PlayerPrefs.values["lapsPrefs"]);
		Click(400, 410);
		Assert.Equal("http://www.studio-games.example/", Application.openedURL);
		MenuScene scene = Menu();
		Click(400, 245);
		// One more frame redraws the toolbars, so their selected segments can be checked.
		Engine.Frame();
		Assert.Contains("Toolbar D|C|[B]|A (300, 150, 300, 30)", GUI.lines);
		Assert.Contains("Toolbar 1|3|5|[7] (300, 210, 300, 30)", GUI.lines);
		Assert.Contains("Toolbar 2|4|6|8|[10] (300, 270, 300, 30)", GUI.lines);
		Click(400, 350);
		Assert.Equal("Race", PlayerPrefs.values["raceModePref"]);
		Assert.True(scene.sceneSelect.enabled);
	}

	[Fact]
	public void EliminationModeIsStoredAndOpensTheTrackSelect()
	{
		MenuScene scene = Menu();
		Click(400, 300);
		Click(400, 190);
		Assert.Equal("EveryLapElim", PlayerPrefs.values["elimModePref"]);
		Assert.True(scene.sceneSelect.enabled);
		Menu();
		Click(400, 300);
		Click(400, 250);
		Assert.Equal("TimedElim", PlayerPrefs.values["elimModePref"]);
	}

	[Fact]
	public void EachThumbnailLoadsItsTrackAndOClosesTheWindow()
	{
		MenuScene scene;
		for (int i = 0; i < 12; i++)
		{
			scene = Menu();
			Click(400, 190);
			Assert.False(scene.badge.enabled);
			// Thumbnails form four columns 172 apart and rows 120 apart. For i = 5 the click is
			// (314, 300), and 5 / 2 + 1 = 3 with an odd i gives XSR_L3_Reverse.
			Click(50 + 12 + 172 * (i % 4) + 80, 90 + 45 + 120 * (i / 4) + 45);
			Assert.Equal("XSR_L" + (i / 2 + 1) + (i % 2 == 0 ? "_Normal" : "_Reverse"), Application.loadedLevelName);
			Assert.Equal("LOADING...", scene.progressText.text);
			Assert.True(scene.badge.enabled);
		}
		scene = Menu();
		Click(400, 190);
		Engine.Frame(key: KeyCode.O);
		Assert.False(scene.sceneSelect.enabled);
		Assert.True(scene.badge.enabled);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void FailedLevelDownloadFadesToTheLevel()
	{
		MenuScene scene = new MenuScene();
		scene.sceneSelect.StartCoroutine(scene.sceneSelect.LoadOrDownloadLevel("XSR_L3_Reverse"));
		Stopwatch watch = Stopwatch.StartNew();
		// The level comes by a real HTTP request, so frames run in wall-clock time until a fade
		// appears, giving up after 30 seconds.
		while (!Engine.behaviours.Exists(behaviour => behaviour is AutoFade) && watch.Elapsed.TotalSeconds < 30)
		{
			Engine.Frame();
			Thread.Sleep(10);
		}
		Assert.Equal("", scene.progressText.text);
		Assert.Null(Application.loadedLevelName);
		MenuScene.Run(1.5f);
		Assert.Equal("XSR_L3_Reverse", Application.loadedLevelName);
		Assert.DoesNotContain(Engine.behaviours, behaviour => behaviour is AutoFade);
	}
}
