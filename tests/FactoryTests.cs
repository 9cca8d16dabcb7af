/*
 * Drives the factory steps, from melting the rubber to cutting the cloth, through typed commands.
 * It checks where objects end up, what is switched on and what the game printed. Each test starts
 * a fresh game with Game.Play and often continues that same game with Program.Command. Later
 * output is read from Engine.Out, because the string Play returns stops where Play finished. Taps
 * and drags made out of order must be refused with lines such as "takes no touch" or "is off".
 */
using UnityEngine;
using Xunit;

public class FactoryTests
{
	/// <summary>
	/// Drops all four rubber pieces at (0, 1.4), inside the tank, since the first test expects
	/// every piece to have lit one tank layer.
	/// </summary>
	static readonly string[] Melt = { "load 2RubberMelt", "drag RubberPieces1 0 1.4", "drag RubberPieces2 0 1.4", "drag RubberPieces3 0 1.4", "drag RubberPieces4 0 1.4" };

	[Fact]
	public void RubberMeltFillsTheTankFiresPoursAndGoesOn()
	{
		// Waiting only 5 seconds after the fire leaves the liquid button off (see
		// LiquidWaitsForTheFireToFinish), so 10 seconds are given here before the pour.
		Game.Play(Melt.Then("tap BtnFire", "wait 10", "tap BtnLiquid", "wait 20"));
		for (int i = 1; i <= 4; i++) Assert.True(Game.Get("TankLayer" + i).activeInHierarchy);
		Assert.True(Game.Get("Flame").activeInHierarchy);
		Assert.True(Game.Get("RedPark").GetComponent<tk2dClippedSprite>().ClipRect.height > 0.95f);
		Game.Near(9.55f, Game.At("tk2dCamera").x);
		Game.Near(1, Game.Get("BlackMoldUpper").transform.localScale.x);
		Game.Near(1, Game.Get("BlackMoldLower").transform.localScale.x);
		Game.Near(-2.24f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		// Carriage returns are removed so the three lines match as one block on any platform; the
		// interstitial must be shown and the next one loaded before the scene changes.
		Assert.Contains("ad: interstitial shown\nad: interstitial interstitial-unit-id loaded\nscene loaded: 3CuttRubber", Engine.Out.ToString().Replace("\r", ""));
	}

	[Fact]
	public void RubberPieceDroppedOutsideTheTankGoesBackAndTheNextWaits()
	{
		var output = Game.Play("load 2RubberMelt", "drag RubberPieces1 5 0", "drag RubberPieces2 0 1.4", "tap BtnFire");
		// Comparing ToString output rounds both sides to two decimals, so tiny float error on the
		// way back does not fail the test.
		Assert.Equal(new Vector3(-4, -2.8f).ToString(), Game.At("RubberPieces1").ToString());
		Assert.False(Game.Get("TankLayer1").activeInHierarchy);
		Assert.Contains("RubberPieces2 takes no touch", output);
		Assert.Contains("BtnFire is off", output);
	}

	[Fact]
	public void LiquidWaitsForTheFireToFinish()
	{
		Assert.Contains("BtnLiquid is off", Game.Play(Melt.Then("tap BtnFire", "wait 5", "tap BtnLiquid")));
	}

	/// <summary>
	/// Each tap gets 1.3 seconds because a tap made while a cut is still running is refused and not
	/// counted, as the test on tapping while cutting shows.
	/// </summary>
	static readonly string[] Cut = Game.Repeat(10, "tap CutterBtn", "wait 1.3").Then("wait 1");

	[Fact]
	public void TenCutsFireCoolingAndFivePlatesFinishTheCutScene()
	{
		// After five of the ten cuts the upper mold stands at x -6.94 and the cutter button is
		// still enabled for more.
		Game.Play(new[] { "load 3CuttRubber" }.Then(Game.Repeat(5, "tap CutterBtn", "wait 1.3")).Then("wait 2"));
		Game.Near(-6.94f, Game.At("MoldUpper").x);
		Assert.True(Game.Get("CutterBtn").GetComponent<tk2dButton>().enabled);

		var output = Game.Play(new[] { "load 3CuttRubber" }.Then(Cut).Then("wait 2", "tap FireBtn", "wait 0.1"));
		Assert.False(Game.Get("Cutter").activeInHierarchy);
		Game.Near(-9.44f, Game.At("MoldLower").x);
		Assert.True(Game.Get("Firing").activeInHierarchy);
		Assert.Contains("sound played: FireSound", output);

		// The plates named 1 to 5 are each dropped at (3, -0.9), in the basket, and each drop
		// makes its hint P1 to P5 fully opaque.
		Game.Play(new[] { "load 3CuttRubber" }.Then(Cut).Then("tap FireBtn", "wait 3.1", "tap CoolBtn", "wait 1.5")
			.Then("drag 1 3 -0.9", "drag 2 3 -0.9", "drag 3 3 -0.9", "drag 4 3 -0.9", "drag 5 3 -0.9", "wait 4"));
		Assert.False(Game.Get("Firing").activeInHierarchy);
		Game.Near(2.96322f, Game.At("basket").x);
		for (int i = 1; i <= 5; i++) Assert.Equal(1f, Game.Get("P" + i).GetComponent<tk2dSprite>().color.a);
		Game.Near(0.7397f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		Assert.Equal("4Cooling", Engine.scene);
	}

	[Fact]
	public void CutterTappedWhileCuttingAndPlateDroppedOutsideTheBasketCountForNothing()
	{
		var output = Game.Play("load 3CuttRubber", "tap CutterBtn", "tap CutterBtn", "wait 1.3");
		Assert.Contains("CutterBtn is off", output);
		Assert.Equal(1, Game.Get("Controller").GetComponent<CutBallObj>().count);

		Game.Play(new[] { "load 3CuttRubber" }.Then(Cut).Then("tap FireBtn", "wait 3.1", "tap CoolBtn", "wait 1.5", "drag 1 -1 2"));
		Assert.True(Game.Get("1").activeInHierarchy);
		// A plate dropped outside stays active, its hint keeps alpha 0.3 and ballCo stays 0.
		Assert.Equal(0.3f, Game.Get("P1").GetComponent<tk2dSprite>().color.a);
		Assert.Equal(0, Game.Get("Controller").GetComponent<CutBallObj>().ballCo);
	}

	[Fact]
	public void CoolingOpensTakesTheBasketClosesFreezesAndGoesOn()
	{
		var output = Game.Play("load 4Cooling", "tap FridgeDoor", "wait 1.3", "drag basket -2.4 0", "tap FridgeDoor", "wait 1.3",
			"tap Off", "wait 2.6");
		Assert.True(Game.Get("BasketInside").activeInHierarchy);
		Assert.Contains("sprite set: Off on", output);
		Assert.Contains("sound played: FridgeSound", output);
		Assert.True(Game.Get("FreezeGlass").GetComponent<tk2dSprite>().color.a > 0.95f);

		Program.Command("tap Off");
		Program.Command("wait 4");
		Assert.Equal(new Color(0.6f, 0.8f, 1f, 1f).ToString(), Game.Get("Rubber1").GetComponent<tk2dSprite>().color.ToString());
		Game.Near(4.56f, Game.At("FridgeDoor").x);
		Game.Near(-2.43f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		Assert.Equal("5CoverRubber", Engine.scene);
	}

	[Fact]
	public void BasketAndSwitchWaitForTheDoor()
	{
		// The basket drag and the Off tap both come before the door opens, so both are refused;
		// the later drag to (2, 2) misses the fridge and the basket returns to (3.5, -2.5).
		var output = Game.Play("load 4Cooling", "drag basket -2.4 0", "tap Off", "tap FridgeDoor", "wait 1.3", "drag basket 2 2");
		Assert.Contains("basket takes no touch", output);
		Assert.Contains("Off is off", output);
		Assert.False(Game.Get("BasketInside").activeInHierarchy);
		Assert.Equal(new Vector3(3.5f, -2.5f).ToString(), Game.At("basket").ToString());
	}

	[Fact]
	public void CoverRubberMovesEveryBallAndTheLastOneFinishes()
	{
		var output = Game.Play("load 5CoverRubber", "tap offBtn", "wait 5");
		Assert.Contains("sprite set: offBtn on", output);
		Assert.True(Game.Get("Flame").activeInHierarchy);
		Assert.True(Game.Get("Fire").activeInHierarchy);
		Assert.Equal(1, Game.Get("Controller").GetComponent<CoverRubberObj>().rr);
		Assert.True(Game.At("NextBtn").y < -4);

		Program.Command("wait 4");
		for (int i = 0; i < 3; i++) Game.Near(2 + i, Game.At("CoverBall" + (i + 1)).x);
		Game.Near(0.7397f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		Assert.Equal("6ClothCut", Engine.scene);
	}

	[Fact]
	public void FiveClothCutsSendThePiecesOffAndGoOn()
	{
		// The second tap of the opening pair comes while the cutter is busy and gives "Cutter is
		// off".
		var output = Game.Play(new[] { "load 6ClothCut", "tap Cutter", "tap Cutter" }.Then(Game.Repeat(5, "wait 3.3", "tap Cutter")).Then("wait 10"));
		Assert.Contains("Cutter is off", output);
		Assert.Contains("animation played: Cutter ClothCut", output);
		// Piece1 and Piece5 leave to x 6.57, while Piece2 goes the other way to -7.27.
		Game.Near(6.57f, Game.At("Piece1").x);
		Game.Near(-7.27f, Game.At("Piece2").x);
		Game.Near(6.57f, Game.At("Piece5").x);
		Assert.False(Game.Get("CutterAnim").activeInHierarchy);
		Game.Near(0.7397f, Game.At("NextBtn").y);
		Program.Command("tap NextBtn");
		Assert.Equal("7BallCloth", Engine.scene);
	}
}
