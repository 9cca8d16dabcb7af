/*
 * Runs the main menu: it forces landscape orientation, starts the background audio unless it is
 * already playing, and animates the logo and two buttons into place. The Play handler only shows
 * the loading object, and the rate handler hands off to TsAdsManager.RateUs.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {
	//Game Object
	public GameObject play; 
	public GameObject rateus;
	public GameObject eye1;
	public GameObject loading;

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		// Needs a "BgSound" object with an AudioSource. The isPlaying check keeps a track that is
		// already running from restarting at its beginning.
		if(!GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying) {
			GameObject.Find("BgSound").GetComponent<AudioSource>().Play();	
		}

		StartMenuObjects();
		Screen.fullScreen = false;
	}
	
	//Start Menu Objects
	public void StartMenuObjects(){
		iTween.MoveTo(GameObject.Find("Logo"),iTween.Hash("x",-1.4316f,"y",1.43f,"time",2f,"delay",1f,"islocal",true,"easetype",iTween.EaseType.spring));
		// These two moves use speed rather than time, so their length depends on the distance
		// covered. Both begin after 2.2 seconds, once the logo's one-second delay has passed.
		iTween.MoveTo(GameObject.Find("Play"),iTween.Hash("x",2.8477f,"y",-1.0475f,"speed",2.5f ,"delay",2.2f,"islocal",true,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("RateUs"),iTween.Hash("x",-1.3263f,"y",-0.319f,"speed",2.5f,"delay",2.2f,"islocal",true,"easetype",iTween.EaseType.spring));
	
		// The pingPong loop keeps Play pulsing and RateUs rocking for as long as they exist.
		iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",1.05f,"y",1.05f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("RateUs"),iTween.Hash("z",10f,"speed",15f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
	}
	// Update is called once per frame
	void Update () {
		// This is reset every frame so landscape stays in force after Start.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	//Play Button
	public void OnPlay(){
		loading.SetActive(true);
	}
	//RateUs
	public void OnRateUs(){
		TsAdsManager.RateUs();
	}
}
