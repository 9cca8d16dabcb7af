/*
 * Runs a three-press stamping scene. Each HandleClick press plays sounds, lowers StampRod and
 * shows the child of the next numbered Ball. The iTween oncomplete then calls compRod, which
 * raises the rod and moves the controller to a position chosen by the press count. ballComp
 * re-enables the handle between presses. After the third press, NextCheck either reloads this
 * scene once, tracked through GameManager.PlayGame, or sets the static next flag so that Update
 * shows the next button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StampObj : MonoBehaviour {
	
	
	public GameObject[] balls;
	/// <summary>
	/// Static, so it is shared by instances and survives the scene reload; Update clears it after
	/// one use.
	/// </summary>
	public static bool next;
	public int rr;
	/// <summary>
	/// Press count, from 1 to 3 during play; it picks the Ball name and the controller stop, and
	/// Start resets it when the scene reloads.
	/// </summary>
	public int nmbr;
	/// <summary>
	/// Starts at -1 so the first Adding call arms ToDrag child 0 and skips the task sound.
	/// </summary>
	public int c = -1;
	
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		rr = 0;
		nmbr = 0;

		
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;		
		//NextBtn
		if (next) {
			next = false;
			iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",2.0321f, "y",0.7397f, "speed",6f, "Delay",1f,"islocal",true,"easetype",iTween.EaseType.spring));
			
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
	}
	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		
		c++;
		if(c!=0){
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
		}
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> ();
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();
	}
	IEnumerator HandleClick () {
		
		GameObject.Find("StampSound").GetComponent<AudioSource>().Play();
		
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
		// The handle stays disabled until ballComp re-enables it, which stops overlapping presses.
		GameObject.Find ("Handle").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Handle").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Handle").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("down"));
		
		// Incremented before use, so the first press targets "Ball1" and the controller stop for
		// press 1.
		nmbr++;
				
		// On arrival, compRod runs on this object to raise the rod and advance the controller.
		iTween.MoveTo (GameObject.Find ("StampRod"), iTween.Hash ("y", -0.52f, "speed", 2.5f, "delay", 0.1f, "islocal",true,"easetype", iTween.EaseType.linear, "oncomplete", "compRod", "oncompletetarget", gameObject));
		yield return new WaitForSeconds (0.4f);
		
		GameObject.Find("topSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (0.2f);
		
		GameObject.Find ("Part").transform.GetChild (Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		
		yield return new WaitForSeconds (0.2f);
		
		// Requires scene objects named Ball1, Ball2 and Ball3 that each have at least one child.
		GameObject.Find ("Ball" + nmbr).transform.GetChild (0).gameObject.SetActive (true);
		
		yield return new WaitForSeconds (0.2f);
		
		GameObject.Find ("Handle").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Handle").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("upp"));
	}
	void compRod () {
		
		iTween.MoveTo (GameObject.Find ("StampRod"), iTween.Hash ("y", 0.65f, "speed", 3.5f, "delay", 0.1f, "islocal",true,"easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		
		// Controller x stops by press: 1 goes to 3.86, 2 to 4.9 and 3 to 7.87. Only presses 1 and
		// 2 chain to ballComp, so after the third press the handle stays disabled.
		if (nmbr == 1) {
			iTween.MoveTo (GameObject.Find ("Controller").transform.GetChild (0).gameObject, iTween.Hash ("x",3.86f, "speed", 2.5f, "delay", 0.5f, "islocal",true,"easetype", iTween.EaseType.linear, "oncomplete", "ballComp", "oncompletetarget", gameObject));
		}
		if (nmbr == 2) {
			iTween.MoveTo (GameObject.Find ("Controller").transform.GetChild (0).gameObject, iTween.Hash ("x", 4.9f, "speed", 2.5f, "delay", 0.5f, "islocal", true,"easetype", iTween.EaseType.linear, "oncomplete", "ballComp", "oncompletetarget", gameObject));
		}
		if (nmbr == 3) {		
			iTween.MoveTo (GameObject.Find ("Controller").transform.GetChild (0).gameObject, iTween.Hash ("x", 7.87f, "speed", 2.5f, "delay", 0.5f, "islocal",true,"easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));	
			// Waits 2 s so the final controller move can run before the round is checked.
			Invoke ("NextCheck",2f);
		}
	}
	void NextCheck () {
		// On the first round PlayGame goes from 0 to 1 and the scene reloads for a second round.
		// On the second round it is already non-zero, so the next button appears instead.
		if (GameManager.Instance.PlayGame == 0) {
			GameManager.Instance.PlayGame ++;
			Application.LoadLevel("8BallStamp");
		}else{
			next = true;
		}
	}
	void ballComp () {
		
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.Find ("Handle").GetComponent<tk2dButton> ().enabled = true;
	}
	void OnNextBtn(){
		Application.LoadLevel("9MiniGame");
		// If no Unity ad is ready, this falls back to the AdMob interstitial.
		TsAdsManager.ShowUnityAd();
	}
}
