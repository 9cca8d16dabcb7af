// Stand-in for the Google Mobile Ads (AdMob) plug-in: nothing is shown; each call prints what was
// asked of it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public bool childDirected;

		public class Builder
		{
			bool childDirected;
			public Builder TagForChildDirectedTreatment(bool value) { childDirected = value; return this; }
			public AdRequest Build() { return new AdRequest { childDirected = childDirected }; }
		}
	}

	public class BannerView
	{
		readonly string id;
		readonly AdPosition position;
		public BannerView(string id, AdSize size, AdPosition position) { this.id = id; this.position = position; }
		public void LoadAd(AdRequest request) { Engine.Log("ad: banner " + id + " loaded at " + position + (request.childDirected ? ", child directed" : "")); }
		public void Show() { Engine.Log("ad: banner shown"); }
		public void Hide() { Engine.Log("ad: banner hidden"); }
	}

	public class InterstitialAd
	{
		readonly string id;
		bool loaded;
		public InterstitialAd(string id) { this.id = id; }
		/// <summary>
		/// Loading succeeds at once and raises no events in this stub, unlike the plug-in, which
		/// loads over the network and reports through events.
		/// </summary>
		public void LoadAd(AdRequest request) { loaded = true; Engine.Log("ad: interstitial " + id + " loaded"); }
		public void Show()
		{
			Engine.Log(loaded ? "ad: interstitial shown" : "ad: interstitial not loaded, nothing shown");
			loaded = false;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
