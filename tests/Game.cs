// Plays typed commands through the start as `dotnet run --project play` does, in a fresh game each
// time, and gives back what it printed.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static string Play(params string[] commands)
	{
		// Static flags outlive a game, so they are cleared before each run; otherwise a test would
		// start with the flags left by the test before.
		TsAdsManager.FirstTimeFlag = false;
		RubberMeltObj.next = CutBallObj.next = Coolingobj.next = CoverRubberObj.next = ClothObj.next = false;
		StampObj.next = miniGame.next = PackingScene.next = FinalObj.next = FinalScene.next = false;
		var output = new StringWriter();
		Engine.Out = output;
		Program.Begin();
		// Play stops at the first command that returns false, and the rest are skipped without
		// notice.
		foreach (var line in commands) if (!Program.Command(line)) break;
		return output.ToString();
	}

	public static string[] Then(this string[] first, params string[] more) { return first.Concat(more).ToArray(); }

	public static string[] Repeat(int times, params string[] lines) { return Enumerable.Repeat(lines, times).SelectMany(l => l).ToArray(); }

	/// <summary>
	/// First throws when no object has the name and picks the earliest match when several do.
	/// </summary>
	public static GameObject Get(string name) { return Engine.All().First(g => g.name == name); }

	public static Vector3 At(string name) { return Get(name).transform.position; }

	public static string After(this string output, string line) { return output.Substring(output.IndexOf(line) + line.Length); }

	/// <summary>
	/// The tolerance is 0.01 either way, so an expected 9.55 accepts anything from 9.54 to 9.56.
	/// </summary>
	public static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
}
