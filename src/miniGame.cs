/*
 * Runs a portrait mini-game with two threads of play. A coroutine launches a "Ball" prefab from
 * spawn point S1, S2 or S3 every 2.5 seconds. Separately, each handle press drives a stamp rod
 * down, marks the matching numbered ball and pushes a controller child further along. After the
 * third press, NextCheck either loads the stamp scene once, using GameManager's PlayGame counter,
 * or sets the static next flag. Update consumes that flag to slide in the next button and play
 * effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class miniGame : MonoBehaviour {
		
	public GameObject[] balls;
	public int rr;
	public int nmbr;
	public int val;
	public int c=-1;
	GameObject prefab;  
	GameObject projectile;

	/// <summary>
	/// Static, so every miniGame instance shares this flag.
	/// </summary>
	public static bool next;
	float speed;  
	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.Portrait;
		rr = 0; 	
		nmbr = 0; 
		prefab = Resources.Load ("Ball") as GameObject;   

		// The integer Range upper bound is exclusive, so this picks child 0, 1 or 2.
		// FinalParticles needs at least three children.
		GameObject.Find ("FinalParticles").transform.GetChild (UnityEngine.Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();  
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play (); 
		StartCoroutine(Instan());
	}
	
	// Update is called once per frame
	void Update () { 
		Screen.orientation = ScreenOrientation.Portrait;
		if (next == true) {
			// Cleared first so the button move and effects fire once per set.
			next = false;
			iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",2.0321f,"y",0.7397f,"speed",6f,"Delay",1f,"islocal",true,"easetype",iTween.EaseType.spring)); 
			GameObject.Find ("FinalParticles").transform.GetChild (UnityEngine.Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play (); 
			GameObject.Find ("TaskSounds").transform.GetChild (UnityEngine.Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play ();  
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play (); 
		}
	}
	IEnumerator Instan(){
		// val is 1, 2 or 3, so objects S1 to S3 must exist. The float speed range gives 6.5 to
		// 9.5.
		val = UnityEngine.Random.Range(1,4);
		speed = UnityEngine.Random.Range(6.5f,9.5f);
		projectile = Instantiate(prefab) as GameObject;
		projectile.transform.position = GameObject.Find("S" + val).transform.position;
		Rigidbody rb = projectile.GetComponent<Rigidbody>();
		// The prefab must carry a Rigidbody. It is launched along the spawn point's local up axis.
		rb.velocity = GameObject.Find("S" + val).transform.up * speed;
		yield return new WaitForSeconds (2.5f); 
		// Each run waits, starts a fresh copy of itself and then ends, so launching repeats until
		// this object stops running coroutines.
		StartCoroutine (Instan());  
	}
	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (UnityEngine.Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play (); 
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();   
		// c starts at -1, so the first call targets ToDrag child 0 without a task sound. The
		// second call plays a sound and targets child 1.
		c++;
		if (c!=0)
			GameObject.Find ("TaskSounds").transform.GetChild (UnityEngine.Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play (); 
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> (); 
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();        
	}
	IEnumerator HandleClick(){
		GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
		// The handle is disabled so repeat presses are ignored until ballComp turns it back on.
		// nmbr counts presses and selects "Ball" plus nmbr.
		GameObject.Find ("Handle").GetComponent<tk2dButton> ().enabled = false; 
		GameObject.Find("Handle").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Handle").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("down"));   
		nmbr++;
		// When the rod reaches the bottom, iTween calls compRod on this object.
		iTween.MoveTo(GameObject.Find("StampRod"),iTween.Hash("y",-0.52f,"speed",2.5f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","compRod","oncompletetarget",gameObject));
		yield return new WaitForSeconds (0.8f);
		GameObject.Find ("Ball" + nmbr).transform.GetChild(0).gameObject.SetActive(true);   
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("Handle").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Handle").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("upp"));
	}
	void compRod(){
		iTween.MoveTo(GameObject.Find("StampRod"),iTween.Hash("y",0.65f,"speed",3.5f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));

		// Presses 1 and 2 end in ballComp, which re-arms the handle. Press 3 has no callback, so
		// the handle stays disabled and NextCheck runs two seconds later instead.
		if(nmbr ==1) {
			iTween.MoveTo(GameObject.Find("Controller").transform.GetChild(0).gameObject,iTween.Hash("x",3.86f ,
				"speed",2.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","ballComp","oncompletetarget",gameObject)); 
		}

		if (nmbr ==2) {
			iTween.MoveTo(GameObject.Find("Controller").transform.GetChild(0).gameObject,iTween.Hash("x",4.9f ,
				"speed",2.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","ballComp","oncompletetarget",gameObject));
		}

		if (nmbr == 3) {	
			iTween.MoveTo(GameObject.Find("Controller").transform.GetChild(0).gameObject,iTween.Hash("x",7.87f ,"speed",2.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","",       
				"oncompletetarget",gameObject));
			Invoke("NextCheck",2f);
		}
	}    
	void NextCheck(){
		// On the first pass PlayGame goes from 0 to 1 and the stamp scene loads. Any later pass
		// raises next for Update.
		if (GameManager.Instance.PlayGame == 0) {   
			GameManager.Instance.PlayGame += 1;
			Application.LoadLevel("8BallStamp");
		}
		else {
			next = true;
		}
	}
	void ballComp(){
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true); 
		GameObject.Find ("Handle").GetComponent<tk2dButton> ().enabled = true; 
	}  
	void OnNextBtn(){  
		Application.LoadLevel ("10Packing");      
	}    
} 
