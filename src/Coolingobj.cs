/*
 * Drives the fridge scene as a chain of button-triggered steps that share the fridge, fridgeOn and
 * freeze flags. The first FridgeOpen opens the door and makes the basket draggable through
 * CoolingDrag. Once the basket is dropped, CoolingDrag re-enables the door, and the second
 * FridgeOpen closes it and enables the Off switch. The first FridgeOn starts the sound, spins two
 * needles and sets freeze so Update fades in FreezeGlass. The second stops everything, tints each
 * rubbers sprite with coll, reopens the door and sets next, which Update turns into the
 * next-button animation.
 */
using UnityEngine;
using System.Collections;

public class Coolingobj : MonoBehaviour {

	public GameObject[] rubbers;
	public static bool next;
	float glassAlpha;
	public int count;
	public int ballCo;
	bool fridge;
	bool fridgeOn;
	bool freeze;
	public Color coll;
	public int c = -1;
	void Start () {
		count = 0;
		ballCo = 0;
		glassAlpha = 0f;
		fridge = false;
		fridgeOn = false;
		freeze = false;
		
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
	}
	// Update is called once per frame
	void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if (next) {

			next = false;
			
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 2.73f, "y", -2.43f, "speed", 6.0f, "Delay", 2.1f, "islocal", true, "easetype", iTween.EaseType.spring));
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		}

		if (freeze) {
			// Alpha rises by 0.5 per second, so the glass goes from transparent to nearly opaque
			// in about 2 seconds; at 60 frames per second each frame adds about 0.0083.
			glassAlpha = glassAlpha + 0.5f * Time.deltaTime;

			if (glassAlpha < 1) {
				// The alpha never reaches exactly 1; when glassAlpha hits 1 the last shown value
				// stays.
				GameObject.Find ("FreezeGlass").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, glassAlpha);
			} else {
				// Clearing freeze stops the fade, and the per-frame FreezeGlass lookup, once alpha
				// passes 1.
				freeze = false;
			}
	
		}

	}

	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		
		// c starts at -1, so the first call targets ToDrag child 0 with no task sound, and each
		// later call moves one child on and plays a task sound.
		c = c + 1;
		if (c != 0) {
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();

		}

		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> ();
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();

		
	}

	IEnumerator FridgeOpen(){
		GameObject.Find ("DoorSound").GetComponent<AudioSource>().Play();
		// The door button is disabled first and fridge is set only after the 1.2 second wait, so a
		// click during the opening cannot run the closing branch.
		if (!fridge) {
			GameObject.Find ("FridgeDoor").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("FridgeDoor").transform.GetChild (0).gameObject.SetActive (false);
			iTween.MoveTo (GameObject.Find ("FridgeDoor"), iTween.Hash ("x",  4.56f,  "speed", 2.5f,  "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.spring));
			yield return new WaitForSeconds (1.2f);
			GameObject.Find ("basket").AddComponent<CoolingDrag> ();
			GameObject.Find ("basket").AddComponent<ScaleBtnEffect> ();
			fridge = true;
		} else {
			GameObject.Find ("FridgeDoor").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("FridgeDoor").transform.GetChild (0).gameObject.SetActive (false);
			iTween.MoveTo (GameObject.Find ("FridgeDoor"), iTween.Hash ("x", 0.13f, "speed", 4.0f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.2f);
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	IEnumerator FridgeOn(){
		if (!fridgeOn) {
			GameObject.Find ("FridgeSound").GetComponent<AudioSource> ().Play ();
			fridgeOn = true;
			GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (false);
			GameObject.Find ("Off").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Off").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("on"));
			// Both needles loop toward -1020 degrees, at speeds 65 and 15, so they turn at
			// different rates until the off branch pauses them.
			iTween.RotateTo (GameObject.Find ("needle1"), iTween.Hash ("z", -1020.0f, "speed", 65f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
			iTween.RotateTo (GameObject.Find ("needle2"), iTween.Hash ("z", -1020.0f, "speed", 15f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
			freeze = true;
			yield return new WaitForSeconds (2.5f);
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (true);
			// The Off button is re-enabled after 2.5 seconds, and since fridgeOn is now true the
			// next press runs the else branch.
			GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = true;

		} else {
			GameObject.Find ("FridgeSound").GetComponent<AudioSource>().Stop();
			GameObject.Find ("Off").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (false);
			foreach(GameObject obj in rubbers){
				obj.GetComponent<tk2dSprite>().color = coll;
			}
			GameObject.Find ("Off").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Off").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("off"));
			iTween.MoveTo (GameObject.Find ("FridgeDoor"), iTween.Hash ("x",  4.56f,  "speed", 2.5f,  "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.spring));
			iTween.Pause (GameObject.Find ("needle1"));
			iTween.Pause (GameObject.Find ("needle2"));
			next = true;
		}
	}

	void OnNextBtn(){
		Application.LoadLevel ("5CoverRubber");
	}
}
