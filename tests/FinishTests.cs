/*
 * Covers the last steps, from wrapping the ball in cloth through stamping, the mini game, packing
 * and boxing to the truck, along with the ads shown between steps. Each test plays a fresh game
 * and usually continues it with Program.Command, so later checks read the whole log through
 * Engine.Out. Steps that repeat reload their own scene, which the tests count in the log, while
 * GameManager.Instance keeps the round counts across those reloads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FinishTests
{
	[Fact]
	public void ClothCutterDroppedOnTheBallCoversIt()
	{
		var output = Game.Play("load 7BallCloth", "drag CutterDrag 1.4 -0.8");
		Assert.False(Game.Get("CutterDrag").activeInHierarchy);
		Assert.True(Game.Get("CoveredBall").activeInHierarchy);
		// After cuts the log at the scene load, so only what happened in this scene can satisfy
		// the two checks.
		Assert.Contains("particles played", output.After("scene loaded: 7BallCloth"));
		Assert.Contains("sound played: ParSound", output.After("scene loaded: 7BallCloth"));
	}

	[Fact]
	public void ClothCutterDroppedElsewhereGoesBackAndTheHintsSwapBack()
	{
		Game.Play("load 7BallCloth", "drag CutterDrag 4 3");
		Assert.Equal(new Vector3(-3.5f, 1.5f).ToString(), Game.At("CutterDrag").ToString());
		Assert.False(Game.Get("Hint0").activeInHierarchy);
		Assert.True(Game.Get("Hint1").activeInHierarchy);
		Assert.False(Game.Get("CoveredBall").activeInHierarchy);
	}

	/// <summary>
	/// One stamping round: the handle is ready by 7 seconds, it is pressed three times 2 seconds
	/// apart, and 3 seconds close the round.
	/// </summary>
	static readonly string[] Stamp = { "wait 7", "tap Handle", "wait 2", "tap Handle", "wait 2", "tap Handle", "wait 3" };

	[Fact]
	public void StampingMarksThreeBallsPlaysTwiceThenGoesOnWithAnAd()
	{
		var output = Game.Play("load 8BallStamp", "wait 3.5");
		Assert.False(Game.Get("Balli").activeInHierarchy);
		Program.Command("wait 3.5");
		Game.Near(2.69f, Game.At("Conveyor").x);
		Assert.True(Game.Get("Handle").GetComponent<tk2dButton>().enabled);
		Program.Command("tap Handle");
		Program.Command("tap Handle");
		Program.Command("wait 1");
		Assert.Contains("Handle is off", Engine.Out.ToString());
		// The second quick press is refused, so only Ball1 gets its stamp, its first child made
		// active.
		Assert.True(Game.Get("Ball1").transform.GetChild(0).gameObject.activeInHierarchy);
		Assert.False(Game.Get("Ball2").transform.GetChild(0).gameObject.activeInHierarchy);

		output = Game.Play(new[] { "load 8BallStamp" }.Then(Stamp));
		// Splitting on the line gives one more part than there are occurrences: the first load
		// plus one reload after the round make 3 parts, so 2.
		Assert.Equal(2, output.Split("scene loaded: 8BallStamp").Length - 1);
		Assert.Equal(1, GameManager.Instance.PlayGame);
		Assert.True(Game.At("NextBtn").y < -4);
		// After a second round the Next button rises to 0.7397 and all three balls carry a stamp.
		foreach (var line in Stamp.Then("wait 2")) Program.Command(line);
		Game.Near(0.7397f, Game.At("NextBtn").y);
		for (int i = 1; i <= 3; i++) Assert.True(Game.Get("Ball" + i).transform.GetChild(0).gameObject.activeInHierarchy);
		Program.Command("tap NextBtn");
		Assert.Contains("ad: unity ad shown\nscene loaded: 9MiniGame", Engine.Out.ToString().Replace("\r", ""));
	}

	[Fact]
	public void WithNoUnityAdReadyTheAdMobInterstitialShowsInstead()
	{
		Game.Play("load 8BallStamp");
		UnityEngine.Advertisements.Advertisement.Initialize("");
		TsAdsManager.ShowUnityAd();
		// EndsWith makes the interstitial the last thing printed, shown and then the next one
		// loaded, with no Unity ad line after it.
		Assert.EndsWith("ad: interstitial shown\nad: interstitial interstitial-unit-id loaded\n", Engine.Out.ToString().Replace("\r", ""));
	}

	[Fact]
	public void MiniGameFiresBallsAndCountsEachHitOnce()
	{
		var output = Game.Play("load 9MiniGame", "wait 5.1");
		Assert.Contains("screen turned Portrait", output);
		var balls = Engine.All().Where(g => g.name == "Ball(Clone)").ToList();
		Assert.Equal(3, balls.Count);
		foreach (var ball in balls)
		{
			// Each clone must sit, to two decimals, on one of the spawn points S1 to S3, and its
			// speed must lie between 6.5 and 9.5.
			Assert.Contains(ball.transform.position.ToString(), new[] { "S1", "S2", "S3" }.Select(s => Game.At(s).ToString()));
			Assert.InRange(ball.GetComponent<Rigidbody>().velocity.magnitude, 6.5f, 9.5f);
		}

		Program.Command("hit Racket Ball(Clone)");
		// Two hits in a row score once, so the score reads 1; the last ball listed carries an
		// upward force of 1000.
		Program.Command("hit Racket Ball(Clone)");
		Assert.Equal("1", Game.Get("Score").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(1000, balls.Last().GetComponent<Rigidbody>().force.y);
		Assert.NotEqual(0, Game.Get("RacketPivot").transform.eulerAngles.z);

		// Four more hits 2.5 seconds apart bring the score to 5, and 4 seconds later the racket is
		// gone and the Next button is up.
		foreach (var line in Game.Repeat(4, "wait 2.5", "hit Racket Ball(Clone)").Then("wait 4")) Program.Command(line);
		Assert.Equal("5", Game.Get("Score").GetComponent<tk2dTextMesh>().text);
		Assert.False(Game.Get("Racket").activeInHierarchy);
		Game.Near(0.7397f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		Assert.Equal("10Packing", Engine.scene);
	}

	[Fact]
	public void RacketFollowsTheFingerAlongXOnly()
	{
		Game.Play("load 9MiniGame");
		var racket = Game.Get("Racket");
		// The mouse is placed on the racket's screen point before the press and on the point of
		// (2, 1) before the drag; the racket takes x 2 but keeps y -3.57.
		Input.mousePosition = Camera.main.WorldToScreenPoint(racket.transform.position);
		Engine.Step(() => Engine.Mouse(racket, "OnMouseDown"));
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(2, 1));
		Engine.Step(() => Engine.Mouse(racket, "OnMouseDrag"));
		Assert.Equal(new Vector3(2, -3.57f).ToString(), racket.transform.position.ToString());
	}

	static readonly string[] Pack = { "wait 2", "tap off", "wait 6.5", "tap off2", "wait 5" };

	[Fact]
	public void PackingFillsAndLidsTheJarThreeTimesThenGoesOn()
	{
		var output = Game.Play("load 10Packing", "tap off2", "wait 2", "tap off", "wait 3.5");
		Assert.Contains("off2 is off", output);
		Game.Near(-3.916f, Game.Get("MBall1").transform.localPosition.y);
		Program.Command("wait 3");
		Assert.False(Game.Get("MachineBalls").activeInHierarchy);
		Assert.True(Game.Get("Filled").activeInHierarchy);
		Game.Near(2.17f, Game.At("Jaar").x);
		Program.Command("tap off2");
		Program.Command("wait 3");
		Assert.True(Game.Get("Lid").activeInHierarchy);
		Assert.False(Game.Get("Cap").activeInHierarchy);

		output = Game.Play(new[] { "load 10Packing" }.Then(Pack).Then(Pack));
		Assert.Equal(3, output.Split("scene loaded: 10Packing").Length - 1);
		Assert.Equal(2, GameManager.Instance.PackGame);
		foreach (var line in Pack.Then("wait 2")) Program.Command(line);
		// A third round leaves PackGame at 2 and brings the Next button to -0.64; loading the
		// first step then sets PackGame back to 0.
		Assert.Equal(2, GameManager.Instance.PackGame);
		Game.Near(-0.64f, Game.At("NextBtn").y);
		Program.Command("load 2RubberMelt");
		Program.Command("wait 0.1");
		Assert.Equal(0, GameManager.Instance.PackGame);
	}

	static readonly string[] Box = { "load 11Boxing", "wait 2", "drag Slice1 3 -1.5", "drag Slice2 3 -1.5", "wait 1.5", "drag BoxCover 3 -1.5" };

	[Fact]
	public void BoxingFillsTheBoxCoversItAndTakesTheBagAway()
	{
		var output = Game.Play("load 11Boxing", "wait 2", "drag Slice1 3 -1.5");
		Game.Near(0, Game.At("Flavoured").x);
		Assert.True(Game.Get("Strawberry").activeInHierarchy);
		Assert.Contains("animation stopped: Belt", output);
		Assert.True(Game.Get("FirstSlice").activeInHierarchy);
		Assert.False(Game.Get("SecondSlice").activeInHierarchy);

		Game.Play(Box);
		Assert.True(Game.Get("SecondSlice").activeInHierarchy);
		Game.Near(6.28f, Game.At("tk2dCamera").x);
		Assert.True(Game.Get("Cover").activeInHierarchy);
		Program.Command("drag Bag 8 0");
		Program.Command("wait 4");
		Assert.True(Game.Get("Done").activeInHierarchy);
		Game.Near(-2.24f, Game.At("NextBtn").y);
		Program.Command("tap RateUs");
		Assert.Contains("url opened: market://details?id=", Engine.Out.ToString());
		Program.Command("tap Home");
		Assert.Equal("1MainMenu", Engine.scene);

		Game.Play(Box.Then("drag Bag 8 0", "wait 4", "tap Replay"));
		Assert.Equal("2RubberMelt", Engine.scene);
	}

	[Fact]
	public void BoxCoverWaitsForBothSlicesAndTheBagForTheCover()
	{
		// BoxCover is refused while only one slice is in, and Bag is refused before the cover, so
		// Cover stays hidden.
		var output = Game.Play("load 11Boxing", "wait 2", "drag BoxCover 3 -1.5", "drag Slice1 3 -1.5", "drag Bag 8 0", "drag BoxCover 3 -1.5");
		Assert.Contains("BoxCover takes no touch", output);
		Assert.Contains("Bag takes no touch", output);
		Assert.False(Game.Get("Cover").activeInHierarchy);

		// Take(5) plays everything up to the BoxCover drag but leaves it out, so the bag is still
		// refused.
		output = Game.Play(Box.Take(5).ToArray().Then("drag Bag 8 0"));
		Assert.Contains("Bag takes no touch", output);
		Assert.False(Game.Get("Done").activeInHierarchy);
	}

	[Fact]
	public void TruckTakesTheLoadAndDrivesOffToTheEndButtons()
	{
		var output = Game.Play("load 12Truck", "drag Load 0 0");
		// Dropped at (0, 0), away from the truck, the load returns to (-1, -2.5) and Cargo stays
		// shown.
		Assert.Equal(new Vector3(-1, -2.5f).ToString(), Game.At("Load").ToString());
		Assert.True(Game.Get("Cargo").activeInHierarchy);

		output = Game.Play("load 12Truck", "drag Load -5.5 0", "wait 0.2");
		Assert.False(Game.Get("Cargo").activeInHierarchy);
		Assert.Contains("sound played: TruckSound", output);
		Assert.Contains("ad: chartboost interstitial shown at Default", output);
		Assert.NotEqual(0, Game.Get("Tyre1").transform.eulerAngles.z);
		Program.Command("wait 6");
		Game.Near(4.55f, Game.At("tk2dCamera").x);
		Game.Near(1.14f, Game.At("NextBtn").y);
		// The tyre angle read here must not change over the next second, so the tyres have
		// stopped.
		var still = Game.Get("Tyre1").transform.eulerAngles.z;
		Program.Command("wait 1");
		Assert.Equal(still, Game.Get("Tyre1").transform.eulerAngles.z);
		Program.Command("tap Replay");
		Assert.Equal("2RubberMelt", Engine.scene);

		Game.Play("load 12Truck", "drag Load -5.5 0", "wait 6", "tap Home");
		Assert.Equal("1MainMenu", Engine.scene);
	}
}
