/*
 * Sets up and shows ads through static members, so any scene can call them. The first Start copies
 * inspector ids and enum choices into static fields, with FirstTimeFlag as a guard, and then
 * creates the AdMob banner, the interstitial, Unity Ads and the Chartboost cache. Static show and
 * store methods read those fields afterwards. ShowAdmobInterstitial reloads after every show, and
 * ShowUnityAd falls back to it. Static methods expect that first Start to have run; before it, the
 * ids and ad objects are still null.
 */
using UnityEngine;

using GoogleMobileAds.Api;

using UnityEngine.Advertisements;

public class TsAdsManager : MonoBehaviour {
	
	//ad options
	[HeaderAttribute("Google Ad Id's")]
	public string PSBannerID = "";
	[SpaceAttribute(8)]
	public string PSInterstitialID = "";
	[SpaceAttribute(8)]
	public string PSUnityID = "";
	[SpaceAttribute(20)]
	public string GooglePackage = "";
	
	[HeaderAttribute("Apple Ad Id's")]
	[SpaceAttribute(8)]
	public string APBannerID = "";
	[SpaceAttribute(8)]
	public string APInterstitialID = "";
	[SpaceAttribute(8)]
	public string APUnityID = "";
	[SpaceAttribute(8)]
	public string AppleURL = "";
	
	[SpaceAttribute(20)]
	public AMPosition BannerPosition;	
	[SpaceAttribute(20)]
	public AccountName GameAccount;
	[SpaceAttribute(20)]
	public GameType GameGenre;
	public bool IOSBannerTest;
	
	//strings
	private static string AMInterstitialLoc;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AMBannerLoc = null;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static string GameGenreLoc;
	private static bool BannerTestLoc;
	/// <summary>
	/// Static, so instances created later, such as on scene reloads, skip the setup and keep the
	/// existing ads.
	/// </summary>
	public static bool FirstTimeFlag = false;
	
	//banner interstitial
	public static BannerView banner;
	public static InterstitialAd interstitial;
	
	void Start () {
		if (!FirstTimeFlag) {
			FirstTimeFlag = true;
			// Enum choices are stored as their names and compared later with Equals, so renaming
			// an enum value changes which branch is taken.
			BannerPosLoc = BannerPosition.ToString ();		
			AccountNameLoc = GameAccount.ToString ();
			GameGenreLoc = GameGenre.ToString ();
			
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			GooglePackageLoc = GooglePackage;
			
			//initialize admob
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();	
			InitializeUnityAds ();
			InitializeChartboost ();
		}			
	}
	/// <summary>
	/// A "Top" position puts the smart banner at the top, and any other value puts it at the
	/// bottom; it is loaded and shown at once.
	/// </summary>
	private static void InitializeAdmobBanner(){
		//Instantiate an Ad
		if (BannerPosLoc.Equals ("Top")) {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		} else {
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}	
		banner.LoadAd (createAdRequest ());	//Load Ad
		banner.Show ();		//Show Banner
	}
	/// <summary>
	/// Replaces the previous interstitial; a shown ad cannot be shown again, so each show loads
	/// the next one.
	/// </summary>
	public static void InitializeAdmobInterstitial(){
		//Instanstiate Interstitial
		interstitial = new InterstitialAd (AMInterstitialLoc);
		//Load interstitial
		interstitial.LoadAd (createAdRequest ());		
	}
	public static void ShowAdmobInterstitial(){
		//Show interstitial
		interstitial.Show ();
		InitializeAdmobInterstitial ();
	}
	private static AdRequest createAdRequest(){
		//Set options
		if (GameGenreLoc.Equals ("Game2D")) {
			// "Game2D" requests are tagged for child-directed treatment; every other genre gets a
			// plain request.
			return new AdRequest.Builder ().TagForChildDirectedTreatment (true).Build ();	
		} else if (GameGenreLoc.Equals ("Game3D")) {
			return new AdRequest.Builder ().Build ();	
		} else {
			return new AdRequest.Builder ().Build ();	
		}
	}
	/// <summary>
	/// Requires the banner that the first Start created.
	/// </summary>
	public static void VisibleAdmob(){
		banner.Show ();
	}
	public static void HideAdmob(){
		banner.Hide ();
	}
	//unity ads	
	public void InitializeUnityAds(){
		// Initializes Unity Ads with the Android id only, and only on platforms that support it.
		if (Advertisement.isSupported) {
			Advertisement.Initialize (AndroidUnityIDLoc);
		}
	}
	public static void ShowUnityAd(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			ShowAdmobInterstitial();
		}
	}
	//chartboost
	
	private void InitializeChartboost(){
		// Caches an interstitial at the default location so that ShowChartboost can display it
		// later.
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}
	public static void ShowChartboost(){
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}
	//other options
	public static void RateUs () {		
		// Does nothing while the exit dialog flag is set.
		if (!GameManager.Instance.b_ExitDialogEnable) {
			// Opens the store page for the package name copied in Start.
			Application.OpenURL ("market://details?id="+GooglePackageLoc);
		}
	}
	public static void LoadMoreFun () {		
		if (!GameManager.Instance.b_ExitDialogEnable) {
			//googleplay below
			if (AccountNameLoc.Equals ("JalvaNex")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher One");	
			} else if (AccountNameLoc.Equals ("DorralorStudio")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Two");	
			} else if (AccountNameLoc.Equals ("BrameFen")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Three");	
			} else if (AccountNameLoc.Equals ("TalriZa")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Four");	
			} else if (AccountNameLoc.Equals ("BrataLio")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Five");	
			} else if (AccountNameLoc.Equals ("SelvaLin")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Six");	
			} else if (AccountNameLoc.Equals ("RenbeBex")) {
				Application.OpenURL ("market://search?q=pub:Placeholder Publisher Seven");	
			}
		}
	}
	}
