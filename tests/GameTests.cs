/*
 * Drives the game with scripted command lines and checks what it prints, mostly the screen lines
 * marked by " | ". Most tests go through Run, which loads a fresh copy of the game so its statics
 * start empty. The two that use game types directly share the statics of the test's own copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class GameTests
{
	// Each run loads the game afresh, so its statics start as in a new player.
	static string[] Run(string input, bool noFill = false)
	{
		// A separate load context gives the game its own types, with statics apart from those of
		// the copy the test project references.
		var game = new AssemblyLoadContext(null).LoadFromAssemblyPath(typeof(Program).Assembly.Location);
		// noFill is set by reflection on that copy's type; assigning InterstitialAd.noFill
		// directly would only reach the test's copy.
		game.GetType("GoogleMobileAds.Api.InterstitialAd").GetField("noFill").SetValue(null, noFill);
		var output = new StringWriter();
		Console.SetOut(output);
		game.GetType("Program").GetMethod("Run").Invoke(null, new object[] { new StringReader(input) });
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static string[] Screens(string[] output) => output.Where(l => l.Contains(" | ")).ToArray();

	[Fact]
	public void EscapePausesAndResumesALevelOnly()
	{
		// The first Escape comes in the menu and changes nothing; in the level, Escape, Pause and
		// Resume move the time column between 1 and 0 and show or hide the pause panel.
		Assert.Equal(new[] {
			"Menu | 1 | MenuPanel | ContinueLabel",
			"Level1 | 1 | PauseButton | Level 1",
			"Level1 | 0 | PausePanel | PauseButton | Level 1",
			"Level1 | 1 | PauseButton | Level 1",
			"Level1 | 0 | PausePanel | PauseButton | Level 1",
			"Level1 | 1 | PauseButton | Level 1",
		}, Screens(Run("Escape\nload Level1\nEscape\nEscape\nPauseMenu.Pause\nPauseMenu.Resume")));
	}

	[Fact]
	public void LevelReturnsToTheMenuAndPausesAgainAfterwards()
	{
		// After PauseUI.LoadMenu the scene is still Level1, with time at 1 and no pause button;
		// the menu shows only after wait 0.2 runs two more frames.
		Assert.Equal(new[] {
			"Level1 | 0 | PausePanel | PauseButton | Level 1",
			"Menu | 1 | MenuPanel | ContinueButton",
			"Level1 | 1 | PauseButton | Level 1",
			"Level1 | 0 | PausePanel | PauseButton | Level 1",
			"Level1 | 1 | Level 1",
			"Menu | 1 | MenuPanel | ContinueButton",
			"Level1 | 1 | PauseButton | Level 1",
			"Level1 | 0 | PausePanel | PauseButton | Level 1",
		}, Screens(Run("load Level1\nEscape\nPauseMenu.LoadMenu\nload Level1\nEscape\nPauseUI.LoadMenu\nwait 0.2\nload Level1\nEscape")).Skip(1));
	}

	[Fact]
	public void MenuButtonsHideAndShowTheMenuPanel()
	{
		Assert.Equal(new[] {
			"Menu | 1 | ContinueLabel",
			"Menu | 1 | MenuPanel | ContinueLabel",
			"Menu | 1 | ContinueLabel",
		}, Screens(Run("MenuGame.NewGame\nMenuGame.BackButton\nMenuGame.ContinueGame")));
	}

	[Theory]
	[InlineData("MenuGame.QuitGame\nload Level1", "Level1")]
	[InlineData("load Level1\nPauseMenu.QuitGame\nload Menu", "Menu")]
	[InlineData("load Level1\nPauseUI.QuitGame\nload Menu", "Menu")]
	public void QuitEndsTheProgram(string input, string notReached)
	{
		// Once quit is set, Run reads no further line, so no screen of the later scene is printed.
		Assert.DoesNotContain(Run(input), l => l.StartsWith(notReached + " |"));
	}

	[Fact]
	public void ButtonsPlayTheirClickOnce()
	{
		Assert.Equal(2, Run("MenuGame.BackButton\nload Level1\nPauseMenu.Pause\nPauseUI.LoadMenu").Count(l => l == "AudioSource plays click"));
	}

	[Fact]
	public void ContinueShowsOnceALevelWasPlayed()
	{
		// wait 0.1 runs one menu frame first; after a level has loaded, the menu shows
		// ContinueButton where it showed ContinueLabel.
		Assert.Equal(new[] {
			"Menu | 1 | MenuPanel | ContinueLabel",
			"Level1 | 1 | PauseButton | Level 1",
			"Menu | 1 | MenuPanel | ContinueButton",
			"Menu | 1 | ContinueLabel",
		}, Screens(Run("wait 0.1\nload Level1\nload Menu\nMenuGame.NewGame")));
	}

	[Fact]
	public void HostReceivesBannerAndInterstitialCalls()
	{
		Assert.Equal(new[] { "Host banner visible: True", "Host banner visible: False", "Host interstitial shows" },
			Run("ARController.setBannerVisible true\nARController.setBannerVisible false\nARController.showInterstitialAd").Where(l => l.StartsWith("Host")));
	}

	[Fact]
	public void WithoutAHostTheBridgeDoesNothing()
	{
		// Without Run, ARController.iContact in the test's own copy is never set, so both calls
		// print nothing.
		var output = new StringWriter();
		Console.SetOut(output);
		ARController.setBannerVisible(true);
		ARController.showInterstitialAd();
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void DisplayAdAlternatesTheNetworks()
	{
		// wait 0.1 runs one frame, in which the stub answers the AdMob load, before the three
		// calls alternate.
		Assert.Equal(new[] { "AdMob interstitial shows", "Unity Ads video shows", "AdMob interstitial shows" },
			Run("wait 0.1\nAdController.DisplayAd\nAdController.DisplayAd\nAdController.DisplayAd").Where(l => l.EndsWith(" shows")));
	}

	[Fact]
	public void DisplayAdFallsBackAndKeepsThePreference()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		InterstitialAd.noFill = true;
		var ads = new GameObject("Ads");
		var controller = ads.AddComponent<AdController>();
		ads.AddComponent<AdMobAdsController>();
		ads.AddComponent<UnityAdsController>();
		// With noFill set, this frame's AdMob load fails, so the first DisplayAd falls back to
		// Unity Ads; once noFill is cleared, the next frame lets AdMob load, and DisplayAd returns
		// to it.
		PlayerLoop.Frame();
		controller.DisplayAd();
		InterstitialAd.noFill = false;
		PlayerLoop.Frame();
		controller.DisplayAd();
		Assert.Equal(new[] { "Unity Ads video shows", "AdMob interstitial shows" }, output.ToString().Split('\n').Where(l => l.EndsWith(" shows")));
	}

	[Fact]
	public void AdMobRequestsANewAdAfterAFailureAClosingAndAnEmptyShow()
	{
		// With no fill, each frame's load fails: wait 0.2 runs two frames and gives two failure
		// messages.
		Assert.Equal(2, Run("wait 0.2", true).Count(l => l == "HandleInterstitialFaiedToLoad event received."));
		Assert.Equal(new[] {
			"HandleInterstitialLoaded event received.",
			"AdMob interstitial shows",
			"HandleInterstitialClosed event received.",
			"HandleInterstitialLoaded event received.",
		}, Run("AdMobAdsController.ShowAdMobInterstitials\nAdMobAdsController.ShowAdMobInterstitials").Where(l => !l.Contains(" | ")));
	}

	[Fact]
	public void UnityAdsShowsOnlyOnceInitialized()
	{
		Assert.Single(Run("UnityAdsController.showNormalAd\nUnityAdsController.showNormalAd"), "Show video Unity Ads");
	}
}
