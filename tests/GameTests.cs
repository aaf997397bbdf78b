/*
 * Drives the demo through Host.Command and checks its output and state. The constructor sends
 * console output to a buffer, clears the quit flag and restarts on the splash scene; Type runs
 * commands, then returns and empties all printed since. Game waits one second, taps
 * gamePlayOnclick, then runs more commands.
 */
using System;
using System.IO;
using System.Linq;
using SDK.Api;
using SDK.Common;
using UnityEngine;
using Xunit;

public class GameTests
{
	StringWriter output = new();
	GameManager game => GameManager.instance;
	GameObject[] balls => Application.objects.Where(o => o.name == "ball").ToArray();

	public GameTests()
	{
		Console.SetOut(output);
		Application.quit = false;
		Host.Start();
	}

	string Game(params string[] commands) => Type(["wait 1", "tap gamePlayOnclick", .. commands]);

	string Type(params string[] commands)
	{
		Array.ForEach(commands, Host.Command);
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	[Fact]
	public void StartStartsTheAdNetworkThenOpensTheMenu() =>
		Assert.Contains("started with YOUR_APP_ID\nscene splash\n  splash\nscene menu", Type("wait 1"));

	[Fact]
	public void PlayOpensTheGameAndTheMenuStartsTheAdNetworkOnce()
	{
		Assert.Contains("scene game", Game());
		// An exact match: back on the menu no second start line shows, so the network started only
		// once.
		Assert.Equal("scene menu\n  menu\n", Type("tap OnMenu"));
	}

	[Fact]
	public void BackKeyOnTheMenuQuits()
	{
		Type("wait 1", "key Escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void BallsLaunchEveryFiveSecondsUntilNoLivesAreLeft()
	{
		Assert.Contains("sound game", Game("wait 5"));
		Assert.Equal("<0, 0, -10> <0.8, 0.8, 1>", $"{balls[1].transform.position} {balls[1].transform.localScale}");
		game.Life = 0;
		Type("wait 10");
		Assert.Equal(2, balls.Length);
	}

	[Fact]
	public void LivesShowTheirIconsAndAtZeroGameOverWithAnAdvert()
	{
		Game();
		game.Life = 2;
		Assert.Equal([true, true, false, false, false], game.lifeUI.Select(icon => icon.activeSelf));
		game.Life = 0;
		Assert.True(game.gameOver.activeSelf);
		// Type with no commands runs no frame; it returns what setting Life printed.
		Assert.Matches("sound oop(.|\n)*advert interstitial", Type());
	}

	[Fact]
	public void ScoreGoesToAllThreeLabels()
	{
		Game();
		game.Score = 7;
		Assert.Contains("sound cheer", Type());
		Assert.Equal("777", game.uiScore.text + game.uiScore1.text + game.uiScore2.text);
	}

	[Fact]
	public void TextsShowByIndexAndRestartTheirTween()
	{
		Game("tap OnShowText 1", "tap OnShowText 7");
		Assert.Equal((false, true, true), (game.goal.activeSelf, game.nice.activeSelf, game.luck.activeSelf));
		game.OnShowText(0);
		Assert.True(game.goal.activeSelf);
		// No frame has run since, so the tween shows its from scale, zero, and not yet its to.
		Assert.Equal(default, game.goal.transform.localScale);
	}

	[Fact]
	public void PauseHaltsLaunchesUntilResumedAndPauseMenuUnpauses()
	{
		Game("tap OnPause", "wait 6");
		Assert.True(game.pause.activeSelf);
		Type("tap OnResume", "wait 5");
		Assert.Equal((false, 2), (game.pause.activeSelf, balls.Length));
		Type("tap OnPause", "tap OnPauseMenu");
		// Time.timeScale is static and no scene load resets it, so this checks the pause menu put
		// it back to 1.
		Assert.Equal((1f, "menu"), (Time.timeScale, Application.loadedLevelName));
	}

	[Fact]
	public void ReplayStartsTheGameAfresh()
	{
		Game();
		game.Score = 3;
		game.Life = 2;
		Type("tap OnReplay");
		Assert.Equal((5, 0, "game"), (game.Life, game.Score, Application.loadedLevelName));
	}

	[Fact]
	public void SwipeFromABallFlicksItAndFromNothingPushesNothing()
	{
		// Balls spawn at (0, 0) and swipes ignore z, so one from (3, 3), about 4.2 units off,
		// picks nothing.
		Assert.EndsWith("velocity Vector2 { x = 0, y = 0 }\n", Game("tap OnReplay", "swipe 3 3 9 9"));
		Assert.StartsWith("Vector2 { x = 0.2, y = 0 }\nscene", Type("swipe 0 0 200 0"));
		Assert.EndsWith("velocity Vector2 { x = 4, y = 0 }\n", Type("swipe 0 0 200 0"));
	}

	[Fact]
	public void InterstitialRaisesTheNetworksCallbacksAsEvents()
	{
		InterstitialAdControl ads = new();
		string events = "";
		// Reading Length shows adsType and error arrive empty, not null.
		EventHandler<AdListenerEventAgr> Record(string kind) => (sender, e) => events += kind + e.param + e.adsType.Length + e.error.Length;
		ads.AdLoaded += Record("loaded");
		ads.AdError += Record("error");
		ads.AdDismissed += Record("dismissed");
		ads.setAdListener();
		ads.showAds("a");
		// The earlier show failed as nothing was loaded; the network got its id when the host
		// started, so this load succeeds.
		ads.loadAds("b");
		ads.loadAndShowAds("c");
		ads.showTest("d");
		Assert.Equal("errora00loadedb00loadedc00dismissedc00", events);
		Assert.Contains("test advert d", Type());
	}
}
