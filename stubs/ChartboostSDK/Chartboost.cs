// Stand-in for the Chartboost SDK: nothing is shown; each call prints what was asked of it.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Engine.Log("ad: chartboost interstitial cached at " + location); }
		public static void showInterstitial(CBLocation location) { Engine.Log("ad: chartboost interstitial shown at " + location); }
	}
}
