/*
 * Runs a rubber-melting scene step by step. Start arms the first draggable piece through Adding
 * and loads an interstitial. FireBtn_click and Liquidbtn_Click then play timed chains of iTween
 * motion, sound and particles, and each one ends by enabling the next button and indicator. iTween
 * oncomplete callbacks run LayerComp and then LowComp, which sets the static next flag; Update
 * uses that flag once to slide in the next button. Every scene object is looked up by name on each
 * use, so renaming one makes its lookup return null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RubberMeltObj : MonoBehaviour {


	/// <summary>
	/// Each of these gets a ping-pong z-rotation wobble during the fire sequence.
	/// </summary>
	public GameObject[] rubbers;
	/// <summary>
	/// Static, so it is shared by all instances and survives scene loads; LowComp sets it and
	/// Update clears it after one use.
	/// </summary>
	public static bool next;
	public int count ;
	/// <summary>
	/// Index of the ToDrag child that Adding arms next; starting at -1 makes the first call reach
	/// child 0.
	/// </summary>
	public int c = -1;
	bool tempRaise;
	/// <summary>
	/// Visible height fraction of the RedPark clipped sprite, which grows while tempRaise is true.
	/// </summary>
	float redSpark;
	// Use this for initialization
	void Start () {
		count = 0;
		redSpark = 0.3f;
		tempRaise = false;
		GameManager.Instance.PackGame = 0;
		// This first call moves c from -1 to 0, so the task sound is skipped and only ToDrag child
		// 0 becomes draggable.
		Adding ();
		
		// Loads an interstitial at scene start so that showad has one to display.
		TsAdsManager.InitializeAdmobInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		//RedSpark
		if (tempRaise) {
			// Starting at 0.3 and rising 0.2 per second, the value reaches 1 after about 3.5 s
			// (0.7 / 0.2).
			redSpark+= 0.2f * Time.deltaTime;
			if(redSpark < 1f){
				GameObject.Find("RedPark").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0f,0f,1f,redSpark);
			}else{
				// Growth stops once the value reaches 1; the last clip rect set stays just below
				// full height.
				tempRaise = false;
			}		
		}
		//Next
		if (next) {
			// The flag is cleared first so the reward and button move run only once each time it
			// is set.
			next = false;
			iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",12.1f, "y",-2.24f, "speed",6f, "Delay",1.1f,"islocal",true,"easetype",iTween.EaseType.spring));

			// The integer Random.Range excludes its maximum, so children 0 to 2 are used here and
			// children 0 to 3 for TaskSounds; those parents need at least that many children.
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
	}
	public void Adding(){

		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		
		c++;
		// Skips the task sound on the call from Start, so it plays only for later pieces.
		if(c!=0){
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
		}
		// Requires ToDrag to have more than c children; every call arms the next child with drag
		// and scale behaviour.
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> ();
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();
	}
	IEnumerator FireBtn_click () {
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

		// The button is disabled for the whole sequence so it cannot restart while running.
		GameObject.Find ("BtnFire").GetComponent<tk2dButton> ().enabled = false;
		
		GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (false);
		
		//Btn
		iTween.RotateTo (GameObject.Find ("BtnFire").transform.GetChild (0).gameObject, iTween.Hash ("z", -72f, "speed", 120f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		iTween.RotateTo (GameObject.Find ("BtnFire").transform.GetChild (0).gameObject, iTween.Hash ("z", -72f, "speed", 120f, "easetype", iTween.EaseType.linear));
		//Fire
		GameObject.Find ("Stove").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.Find ("FireSound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.7f);
		
		// Lets Update start filling the RedPark gauge.
		tempRaise = true;

		iTween.RotateTo (GameObject.Find ("SpeedoMeter").transform.GetChild (0).gameObject, iTween.Hash ("z", -72f, "speed", 40f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1.4f);
		
		iTween.ScaleTo (GameObject.Find ("Tank").transform.GetChild (0).gameObject, iTween.Hash ("y", 0.94f, "speed", 0.11f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.8f);
		
		foreach (GameObject obj in rubbers) {		
			iTween.RotateTo (obj, iTween.Hash ("z", -2.5f, "speed", 63f, "easetype", iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));		
		}

		// Waits while the rubbers wobble, and only then rewards and unlocks the liquid step.
		yield return new WaitForSeconds (5.9f);
		
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

		
		//Liquid
		GameObject.Find("Indicators").transform.GetChild(2).gameObject.SetActive(true);
		GameObject.Find ("BtnLiquid").GetComponent<tk2dButton> ().enabled = true;
	}
	IEnumerator Liquidbtn_Click () {
		
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		
		// Disables the liquid button right away so it cannot be pressed twice.
		GameObject.Find ("BtnLiquid").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Indicators").transform.GetChild (2).gameObject.SetActive (false);
		
		iTween.RotateTo (GameObject.Find ("BtnLiquid"), iTween.Hash ("z", -72f, "speed", 120f, "easetype", iTween.EaseType.linear));		
		yield return new WaitForSeconds (0.4f);
		
		// The camera pans to x 9.55 while the pipe is shown, and the 8 s wait below covers this
		// pan.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.55f, "speed", 4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("Pipe").transform.GetChild (0).gameObject.SetActive (true);
		
		yield return new WaitForSeconds (8f);
		
		// When this scale finishes, it calls LayerComp on this object, which starts the lower mold
		// and chains on to LowComp.
		iTween.ScaleTo (GameObject.Find ("BlackMoldUpper"), iTween.Hash ("x", 1f, "y", 1f, "speed", 0.4f, "easetype", iTween.EaseType.linear, "oncomplete", "LayerComp", "oncompletetarget", gameObject));
		
	}
	void LayerComp () {
		iTween.MoveTo (GameObject.Find ("MoldMachine"), iTween.Hash ("x", 11.1f, "y", -0.17f, "speed", 4.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("BlackMoldLower"), iTween.Hash ("x", 1f, "y", 1f, "speed", 0.4f, "delay", 0.4f, "easetype", iTween.EaseType.linear, "oncomplete", "LowComp", "oncompletetarget", gameObject));
	}
	void LowComp () {
		GameObject.Find ("Pipe").transform.GetChild (0).gameObject.SetActive (false);
		
		// Hands control to Update, which shows the next button on the following frame.
		next = true;
	}
	void OnNextBtn(){
		Application.LoadLevel("3CuttRubber");
		showad();
		
	}
	//admob
	public void showad()
	{
		// Shows the current interstitial; TsAdsManager then loads a new one.
		TsAdsManager.ShowAdmobInterstitial();
	}
}
