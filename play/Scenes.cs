// The scenes of the build list, built in code as Unity builds them from its scene files: every
// object, child, component, name, tag, sprite name, button wiring and public field that the game's
// scripts look up. There is no art: a sprite is a blank placeholder.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order fixes the build index: 1MainMenu is 0, the scene that Begin loads, and 12Truck is
	/// 11.
	/// </summary>
	public static void Register()
	{
		Add("1MainMenu", MainMenu);
		Add("2RubberMelt", RubberMelt);
		Add("3CuttRubber", CuttRubber);
		Add("4Cooling", Cooling);
		Add("5CoverRubber", CoverRubber);
		Add("6ClothCut", ClothCut);
		Add("7BallCloth", BallCloth);
		Add("8BallStamp", BallStamp);
		Add("9MiniGame", MiniGame);
		Add("10Packing", Packing);
		Add("11Boxing", Boxing);
		Add("12Truck", Truck);

		// The Ball object is built outside any scene builder and handed to Resources. A copy made
		// by Instantiate keeps its plate tag and its Rigidbody and BoxCollider types, and that
		// collider is what lets a drag touch the copy.
		var ball = Sprite("Ball", 0, 0, null);
		ball.tag = "plate";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<BoxCollider>();
		Resources.Add(ball);
	}

	/// <summary>
	/// A scene's position in Engine.scenes is the index that Engine.Load takes.
	/// </summary>
	static void Add(string name, Action build) { Engine.scenes.Add(new KeyValuePair<string, Action>(name, build)); }

	/// <summary>
	/// The position is local, so for a child it is relative to the parent. Engine.building is set
	/// during a build, so activating an object here wakes nothing; every active object wakes once
	/// the builder returns.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// The given names join the sprite's collection, and the last one is shown first. With "on",
	/// "off" a switch starts showing off and can change to on by name. With no names, spriteName is
	/// left as the component sets it.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, GameObject parent, params string[] sprites)
	{
		var g = Obj(name, x, y, parent);
		var s = g.AddComponent<tk2dSprite>();
		s.Collection.names.AddRange(sprites);
		if (sprites.Length > 0) s.spriteName = sprites[sprites.Length - 1];
		return g;
	}

	/// <summary>
	/// The sprite is inactive, so GameObject.Find cannot see it. Scripts must reach it through its
	/// parent or a field, and its behaviours do not Awake until it is activated.
	/// </summary>
	static GameObject Hidden(string name, GameObject parent, float x = 0, float y = 0)
	{
		var g = Sprite(name, x, y, parent);
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Returns the object rather than the button, so calls can chain and GameObject fields can take
	/// the result. Passing false for on starts the button disabled, which the show command reports
	/// as off.
	/// </summary>
	static GameObject Button(GameObject g, GameObject target, string message, object argument = null, bool on = true)
	{
		var b = g.AddComponent<tk2dButton>();
		b.target = target;
		b.message = message;
		b.argument = argument;
		b.enabled = on;
		return g;
	}

	/// <summary>
	/// AudioSource.Play logs "sound played:" with this name, so the name is what a run prints.
	/// </summary>
	static GameObject Sound(string name, GameObject parent = null)
	{
		var g = Obj(name, 0, 0, parent);
		g.AddComponent<AudioSource>();
		return g;
	}

	/// <summary>
	/// Every script object is named Controller. The script comes back through out so the builder
	/// can fill its public fields before Awake, which waits until the build is over.
	/// </summary>
	static GameObject Controller<T>(out T script) where T : Component
	{
		var g = Obj("Controller");
		script = g.AddComponent<T>();
		return g;
	}

	/// <summary>What every play scene holds: camera, celebration particles and sounds, hints, and the next button (or the end buttons) below the screen.</summary>
	static GameObject Common(GameObject controller, int hints, float nextX, float nextY, bool endButtons = false)
	{
		// The MainCamera tag lets Camera.main find this camera; the tap and drag commands project
		// through it.
		var camera = Obj("tk2dCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var particles = Obj("FinalParticles");
		for (int i = 0; i < 3; i++) Obj("Particles" + i, 0, 0, particles).AddComponent<ParticleSystem>();
		var tasks = Obj("TaskSounds");
		for (int i = 0; i < 4; i++) Sound("TaskSound" + i, tasks);
		Sound("ParSound");
		Sound("TapSound");
		var indicators = Obj("Indicators");
		// Hints stand 2 units apart starting at x -2, so three hints sit at -2, 0 and 2. They
		// cycle through ArrowEffect, HandMove and HandRight by i % 3, so Hint0 and Hint3 get
		// arrows.
		for (int i = 0; i < hints; i++)
		{
			var hint = Hidden("Hint" + i, indicators, -2 + 2 * i, 0);
			if (i % 3 == 0) hint.AddComponent<ArrowEffect>();
			else if (i % 3 == 1) hint.AddComponent<HandMove>();
			else hint.AddComponent<HandRight>();
		}
		// With no controller there is no next button, but the hints parent is still returned.
		if (controller == null) return indicators;
		// The y is lowered by 6, so a nextY of 0.7397 places NextBtn at -5.2603.
		var next = Sprite("NextBtn", nextX, nextY - 6, null);
		next.AddComponent<ButtonEffect>();
		// Normally NextBtn itself sends OnNextBtn to the controller. With end buttons, NextBtn
		// carries no button and its three children send their own messages instead.
		if (!endButtons) Button(next, controller, "OnNextBtn");
		else
		{
			Button(Sprite("Replay", -1.2f, 0, next), controller, "OnReplayBtn");
			Button(Sprite("RateUs", 0, 0, next), controller, "OnRateUsBtn");
			Button(Sprite("Home", 1.2f, 0, next), controller, "OnHomeBtn");
		}
		// The hints parent is returned so a builder can show one hint from the start by its child
		// index.
		return indicators;
	}

	static void MainMenu()
	{
		// The menu has no Common part, so it builds its own tagged camera.
		var camera = Obj("tk2dCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var bg = Sound("BgSound");
		bg.AddComponent<BgSoundController>();
		Obj("GameManager").AddComponent<GameManager>();
		var ads = Obj("TsAdsManager").AddComponent<TsAdsManager>();
		// The ad settings are written as public fields during the build, before any Awake runs.
		ads.PSBannerID = "banner-unit-id";
		ads.PSInterstitialID = "interstitial-unit-id";
		ads.PSUnityID = "unity-game-id";
		ads.GooglePackage = "com.example.ballfactory";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameGenre = GameType.Game2D;

		mainmenu menu;
		var controller = Controller(out menu);
		var menuRoot = Obj("Menu");
		Sprite("Logo", -1.43f, 5.5f, menuRoot);
		menu.play = Button(Sprite("Play", 2.85f, -4.5f, menuRoot), controller, "OnPlay");
		menu.rateus = Button(Sprite("RateUs", -1.33f, -4.5f, menuRoot), controller, "OnRateUs");
		menu.eye1 = Sprite("Eye", -1.8f, 1.6f, menuRoot);
		menu.eye1.AddComponent<BlinkEffect>();

		var dialog = Sprite("ExitDialog", 10, 0, null);
		dialog.AddComponent<ExitDialog>();
		// All three dialog buttons target the dialog itself, so ExitDialog receives BtnYes, BtnNo
		// and BtnRate.
		Button(Sprite("Yes", -1.2f, -1, dialog), dialog, "BtnYes");
		Button(Sprite("No", 0, -1, dialog), dialog, "BtnNo");
		Button(Sprite("Rate", 1.2f, -1, dialog), dialog, "BtnRate");

		// Loading is built inactive, so loadingSceen and its children stay asleep. A later
		// SetActive(true) outside a build wakes them.
		var loading = Obj("Loading", 0, 0, null, false);
		var bar = loading.AddComponent<loadingSceen>();
		Sprite("LogoL", 0, 1, loading);
		bar.fill = Obj("Fill", 0, -2, loading);
		// A clip rectangle of width 0 and height 1 makes the fill start empty.
		bar.fill.AddComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 0, 1);
		// Both fields take objects built above, so the menu root and the dialog must exist before
		// this point.
		bar.menObj = menuRoot;
		bar.exitBox = dialog;
		menu.loading = loading;
	}

	static void RubberMelt()
	{
		RubberMeltObj melt;
		var controller = Controller(out melt);
		Common(controller, 3, 12.1f, -2.24f);
		var toDrag = Obj("ToDrag");
		// RubberPieces1 to 4 stand at x -4, -2.5, -1 and 0.5 under ToDrag.
		for (int i = 1; i <= 4; i++) Sprite("RubberPieces" + i, -5.5f + 1.5f * i, -2.8f, toDrag);
		var tank = Obj("Tank", 0, 0.4f);
		// The melt starts at a tenth of its height.
		Sprite("Melt", 0, 0, tank).transform.localScale = new Vector3(1, 0.1f, 1);
		melt.rubbers = new GameObject[4];
		// TankLayer1 to 4 sit hidden at local y 0.2 to 0.8 and fill rubbers[0] to rubbers[3].
		for (int i = 1; i <= 4; i++) melt.rubbers[i - 1] = Hidden("TankLayer" + i, tank, 0, 0.2f * i);
		// The fire button starts disabled, as the liquid button does below.
		var fire = Button(Sprite("BtnFire", -4.5f, -1, null), controller, "FireBtn_click", null, false);
		Sprite("Knob", 0, 0, fire);
		Hidden("Flame", Obj("Stove", 0, -1.2f));
		Sound("FireSound");
		var redPark = Obj("RedPark", -4.5f, 1);
		// RedPark is clipped to 0.3 of its height.
		redPark.AddComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, 0.3f);
		Sprite("Needle", 0, 0, Obj("SpeedoMeter", -4.5f, 2.5f));
		Button(Sprite("BtnLiquid", 4.5f, -1, null), controller, "Liquidbtn_Click", null, false);
		Hidden("Flow", Obj("Pipe", 8.5f, 1.5f));
		Sprite("BlackMoldUpper", 10, 0.5f, null).transform.localScale = new Vector3(0.2f, 0.2f, 1);
		Sprite("BlackMoldLower", 10, -1.5f, null).transform.localScale = new Vector3(0.2f, 0.2f, 1);
		Sprite("MoldMachine", 9, -0.17f, null);
	}

	static void CuttRubber()
	{
		CutBallObj cut;
		var controller = Controller(out cut);
		Common(controller, 3, 2.0321f, 0.7397f);
		var cutter = Obj("Cutter", 0.3f, 1.6f, controller);
		// CutterBtn sends CutterClick, and its Animator is switched off from the start.
		var knife = Button(Sprite("CutterBtn", 0, 0, cutter), controller, "CutterClick");
		knife.AddComponent<ScaleBtnEffect>();
		knife.AddComponent<Animator>().enabled = false;
		Sprite("MoldUpper", -2, 1.38f, null);
		Sprite("MoldLower", -2, -0.5f, null);
		var machine = Obj("MoldMachine", -4, -2.5f);
		Sprite("Base", 0, 0, machine);
		Sprite("Frame", 0, 0, machine);
		Sprite("Heat", 0, 0, machine);
		// FireBtn and CoolBtn both send BriefClick, with argument 1 and 2 to tell them apart, and
		// both start disabled.
		Button(Sprite("FireBtn", 0, 0, Obj("FirePanel", 0.5f, 0.5f, machine)), controller, "BriefClick", 1, false);
		Hidden("FinishedBalls", machine);
		var machinery = Obj("Machinery", -4, 2);
		Sprite("Idle", 0, 0, machinery);
		Hidden("Firing", machinery);
		Sound("FireSound");
		Sound("CutSound");
		var cooler = Obj("Mold2Machine", 4, 2.5f);
		Sprite("Pipe", 0, 0, cooler);
		Sprite("Tank", 0, 0, cooler);
		Button(Sprite("CoolBtn", 0, 0, Obj("CoolPanel", 0.5f, -0.5f, cooler)), controller, "BriefClick", 2, false);
		Sprite("basket", 9, -0.9f, null);
		var balls = Obj("BallsFinal", -2.5f, -2.5f);
		for (int i = 1; i <= 5; i++)
		{
			// Balls "1" to "5" carry the plate tag at local x 0.5 to 2.5. P1 to P5 line up at x
			// -4.9 to -2.5 at 30 percent opacity.
			Sprite("" + i, 0.5f * i, 0, balls).tag = "plate";
			Sprite("P" + i, -5.5f + 0.6f * i, 3.5f, null).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.3f);
		}
	}

	static void Cooling()
	{
		Coolingobj cool;
		var controller = Controller(out cool);
		Common(controller, 2, 2.73f, -2.43f);
		cool.coll = new Color(0.6f, 0.8f, 1f, 1f);
		Hidden("BasketInside", controller, -2.4f, -0.2f);
		// The fridge door button is enabled from the start, while the Off switch below is not.
		var door = Button(Sprite("FridgeDoor", 0.13f, 0, null), controller, "FridgeOpen");
		Sprite("DoorHint", 0, 1, door);
		Sprite("basket", 3.5f, -2.5f, null);
		Button(Sprite("Off", -4.5f, -3, null, "on", "off"), controller, "FridgeOn", null, false);
		Sound("DoorSound");
		Sound("FridgeSound");
		Sprite("needle1", -5, 2.5f, null);
		Sprite("needle2", -4, 2.5f, null);
		Sprite("FreezeGlass", -2.4f, 0, null).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		cool.rubbers = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Each rubber gets its own shelf: Rubber1 to 3 stand at x -3, -2.4 and -1.8, and
			// rubbers[i] holds Rubber(i + 1).
			cool.rubbers[i] = Sprite("Rubber" + (i + 1), -3 + 0.6f * i, 0.5f, Obj("Shelf" + (i + 1)));
			cool.rubbers[i].AddComponent<ruuberMove>();
		}
	}

	static void CoverRubber()
	{
		CoverRubberObj cover;
		var controller = Controller(out cover);
		// With one hint, child 0 is Hint0 with ArrowEffect. It is shown from the start and wakes
		// with the rest once the build is over.
		Common(controller, 1, 2.0321f, 0.7397f).transform.GetChild(0).gameObject.SetActive(true);
		Button(Sprite("offBtn", -4.5f, -3, null, "on", "off"), controller, "BtnClick");
		Hidden("Flame", Obj("Stove", -1, -2));
		Hidden("Fire", Obj("Tank", -1, 0));
		Sound("FireSound");
		Sprite("Fluid", -1, 0.5f, null);
		cover.balls = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// CoverBall1 to 3 start at x -5 and y -1.5, -0.5 and 0.5. Their ballCo targets lie at
			// y -1.5 and x 2, 3 and 4.
			cover.balls[i] = Sprite("CoverBall" + (i + 1), -5, -1.5f + i, null);
			var ball = cover.balls[i].AddComponent<ballCo>();
			ball.target = new Vector3(2 + i, -1.5f);
		}
	}

	static void ClothCut()
	{
		ClothObj cloth;
		var controller = Controller(out cloth);
		Common(controller, 1, 2.0321f, 0.7397f);
		var cutter = Button(Sprite("Cutter", 0, 2.5f, null), controller, "CutterClick");
		cutter.AddComponent<Animator>();
		Sound("CutSound");
		var pieces = Obj("CuttedPiece");
		// Piece1 to 5 stand one unit apart, from x -2 to 2.
		for (int i = 0; i < 5; i++) Sprite("Piece" + (i + 1), -2 + i, -1, pieces);
		Sprite("CutterAnim", 1.8f, 0.2f, null);
	}

	static void BallCloth()
	{
		// This scene has no controller script: the Controller object only holds the hidden
		// CoveredBall, and Common makes no next button. Child 1 of the hints is Hint1, with
		// HandMove, and it is shown from the start.
		Hidden("CoveredBall", Obj("Controller"));
		Common(null, 2, 0, 0).transform.GetChild(1).gameObject.SetActive(true);
		Sprite("CutterDrag", -3.5f, 1.5f, null).AddComponent<ClothDrag>();
		Hidden("Line", Obj("LineShow"));
	}

	static void BallStamp()
	{
		StampObj stamp;
		var controller = Controller(out stamp);
		Common(controller, 1, 2.0321f, 0.7397f);
		// The conveyor starts inactive under the controller, so its balls stay asleep until it is
		// activated.
		var conveyor = Obj("Conveyor", -3, -1.4f, controller, false);
		// Ball1 to 3 stand at x -1.1, -2.2 and -3.3, each with a hidden child, and all three
		// children share the name Mark.
		for (int i = 1; i <= 3; i++) Hidden("Mark", Sprite("Ball" + i, -1.1f * i, 0, conveyor));
		Sprite("Balli", -3, 3, null).AddComponent<stampBallMove>();
		// The handle starts on its upp sprite and disabled.
		Button(Sprite("Handle", 4.5f, 1, null, "down", "upp"), controller, "HandleClick", null, false);
		Sound("StampSound");
		Sound("topSound");
		Sprite("StampRod", 2.69f, 0.65f, null);
		var part = Obj("Part", 2.69f, -1);
		for (int i = 0; i < 3; i++) Obj("Spark" + i, 0, 0, part).AddComponent<ParticleSystem>();
	}

	static void MiniGame()
	{
		miniGame mini;
		var controller = Controller(out mini);
		Common(controller, 1, 2.0321f, 0.7397f);
		// S1 to S3 stand at x -3, 0 and 3, turned to 165, 180 and 195 degrees.
		for (int i = 1; i <= 3; i++) Obj("S" + i, -3 + 3 * (i - 1), 3.8f).transform.eulerAngles = new Vector3(0, 0, 180 + 15 * (i - 2));
		var score = Obj("Score", 0, 3);
		var racket = Sprite("Racket", 0, -3.57f, Obj("RacketPivot"));
		racket.AddComponent<miniDrag>();
		// The racket's racketClick gets the text mesh on Score in its obj field.
		racket.AddComponent<racketClick>().obj = score.AddComponent<tk2dTextMesh>();
	}

	static void Packing()
	{
		PackingScene pack;
		var controller = Controller(out pack);
		Common(controller, 2, 3.18f, -0.64f);
		// The jar keeps Filled and Lid as hidden children.
		var jar = Sprite("Jaar", -6, -2.6f, null);
		Hidden("Filled", jar);
		Hidden("Lid", jar);
		// Both switches start on their off sprite and disabled.
		Button(Sprite("off", -3, -3.3f, null, "on", "off"), controller, "FirstBtn", null, false);
		Button(Sprite("off2", 4, -3.3f, null, "on", "off"), controller, "Secbtn", null, false);
		Sound("balSound");
		Sound("MacSound");
		var balls = Obj("MachineBalls", -0.62f, 1);
		for (int i = 1; i <= 3; i++) Sprite("MBall" + i, 0, 0.5f * i, balls).AddComponent<TyreRotate>();
		var ring = Sprite("ring2", 2.17f, 1.5f, null);
		Sprite("Gear", 0, 0, ring);
		Sprite("Arm", 0, 0, ring);
		Sprite("Cap", 0, -0.6f, ring);
		Sprite("Nosel2", 2.17f, -0.53f, null);
	}

	static void Boxing()
	{
		FinalObj box;
		var controller = Controller(out box);
		// End buttons replace the next button here, as they do in Truck.
		Common(controller, 2, 6.75f, -2.24f, true);
		// Done waits hidden under the controller at x 9.
		Hidden("Done", controller, 9, 0);
		var flavoured = Obj("Flavoured", -7, 0.8f);
		foreach (var fruit in new[] { "Strawberry", "Orange", "Lemon" }) Hidden(fruit, flavoured);
		Sprite("Belt", 0, 0.2f, null).AddComponent<tk2dSpriteAnimator>();
		for (int i = 1; i <= 2; i++)
		{
			// Slice1 and Slice2, at x -2.5 and -1, share the Slices tag, and each has a Topping
			// child and a FinalDrag.
			var slice = Sprite("Slice" + i, -4 + 1.5f * i, -2.8f, null);
			slice.tag = "Slices";
			Sprite("Topping", 0, 0, slice);
			slice.AddComponent<FinalDrag>();
		}
		Sprite("BoxCover", 3.3f, 2.2f, null);
		var bag = Sprite("Bag", 3.3f, -1.5f, null);
		// All four parts of the bag start hidden.
		foreach (var part in new[] { "FirstSlice", "SecondSlice", "Ribbon", "Cover" }) Hidden(part, bag);
	}

	static void Truck()
	{
		FinalScene truck;
		var controller = Controller(out truck);
		Common(controller, 1, 8.2f, 1.14f, true);
		Sprite("Load", -1, -2.5f, null).AddComponent<FinalSceneDrag>();
		var body = Sprite("Truck", -5.5f, 0, null);
		Sprite("Cargo", 0, 0.5f, body);
		// Tyre1 and Tyre2 sit at x 0.2 and 2.0 relative to the truck body.
		for (int i = 1; i <= 2; i++) Sprite("Tyre" + i, -1.6f + 1.8f * i, -1, body).AddComponent<TruckTyreRotate>();
		Sound("TruckSound");
	}
}
