/*
 * Checks the main menu: what starts as it opens, the exit dialog that Escape brings up and that
 * locks the other buttons, and the loading screen that Play shows before the first step.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuStartsMusicAdsAndBringsInItsButtons()
	{
		// Five seconds let the logo and buttons finish moving in, and by then the music and every
		// ad network have reported.
		var output = Game.Play("wait 5");
		Assert.Contains("sound played: BgSound", output);
		Assert.Contains("ad: banner banner-unit-id loaded at Bottom, child directed", output);
		Assert.Contains("ad: banner shown", output);
		Assert.Contains("ad: interstitial interstitial-unit-id loaded", output);
		Assert.Contains("ad: unity ads initialised unity-game-id", output);
		Assert.Contains("ad: chartboost interstitial cached at Default", output);
		Game.Near(-1.4316f, Game.At("Logo").x);
		Game.Near(1.43f, Game.At("Logo").y);
		Game.Near(-1.0475f, Game.At("Play").y);
		Game.Near(-0.319f, Game.At("RateUs").y);
	}

	[Fact]
	public void BackgroundMusicCarriesOnThroughLaterScenesWithoutRestarting()
	{
		// Loading the menu again, by index 0, must not add a second BgSound or GameManager or play
		// the music again.
		var output = Game.Play("load 2RubberMelt", "load 0", "wait 1");
		Assert.Single(Engine.All().FindAll(g => g.name == "BgSound"));
		Assert.Single(Engine.All().FindAll(g => g.name == "GameManager"));
		Assert.True(Game.Get("BgSound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, output.Split("sound played: BgSound").Length - 1);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		Assert.Contains("url opened: market://details?id=com.example.ballfactory", Game.Play("wait 5", "tap RateUs"));
	}

	[Fact]
	public void EscapeBringsTheDialogThatLocksTheMenuUntilNo()
	{
		var output = Game.Play("wait 5", "key Escape", "wait 0.5", "tap RateUs", "tap Play");
		Assert.Equal(new Vector3(0, 0, 0).ToString(), Game.At("ExitDialog").ToString());
		Assert.Contains("RateUs is off", output);
		Assert.Contains("Play is off", output);
		Assert.DoesNotContain("url opened", output);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);

		// No sends the dialog back out to x 10 and frees the buttons, so RateUs then opens the
		// page.
		output = Game.Play("wait 5", "key Escape", "wait 0.5", "tap No", "wait 0.5", "tap RateUs");
		Game.Near(10, Game.At("ExitDialog").x);
		Assert.Contains("url opened", output);
	}

	[Fact]
	public void DialogYesQuits()
	{
		// Yes needs no earlier wait, and "quit" must be the last line printed.
		Assert.EndsWith("quit\n", Game.Play("key Escape", "wait 0.5", "tap Yes", "wait 1").Replace("\r", ""));
	}

	[Fact]
	public void DialogRateRatesAndGivesTheMenuBack()
	{
		var output = Game.Play("wait 5", "key Escape", "wait 0.5", "tap Rate", "wait 0.5", "tap Play");
		Assert.Contains("url opened: market://details?id=com.example.ballfactory", output);
		Game.Near(10, Game.At("ExitDialog").x);
		// Rate closes the dialog as No does, so no tap is refused and Play brings up Loading.
		Assert.DoesNotContain("is off", output);
		Assert.True(Game.Get("Loading").activeInHierarchy);
	}

	[Fact]
	public void PlayShowsLoadingThatFillsItsBarThenLoadsTheFirstStep()
	{
		var output = Game.Play("wait 5", "tap Play", "wait 1.2");
		Assert.False(Game.Get("Menu").activeInHierarchy);
		Assert.False(Game.Get("ExitDialog").activeInHierarchy);
		// At 1.2 seconds the bar is about half full and the first step has not loaded; 3 seconds
		// later it has loaded exactly once, which shows as two parts after Split.
		Assert.InRange(Game.Get("Fill").GetComponent<tk2dClippedSprite>().ClipRect.width, 0.4f, 0.6f);
		Assert.DoesNotContain("scene loaded: 2RubberMelt", output);
		Program.Command("wait 3");
		Assert.Equal(2, Engine.Out.ToString().Split("scene loaded: 2RubberMelt").Length);
	}
}
