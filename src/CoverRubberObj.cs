/*
 * Runs the stove-heating scene: a particle burst and sound on start, a timed button sequence, and
 * the same next-flag handling as the other scene controllers. BtnClick switches offBtn to its on
 * sprite and shows Stove's first child. After one second it shows Tank's first child, plays the
 * fire sound and rocks Fluid. After another second it starts each ball moving.
 */
using UnityEngine;
using System.Collections;

public class CoverRubberObj : MonoBehaviour {

	public GameObject[] balls;
	public static bool next;
	public int rr;
	public int c = -1;
	void Start () {
		rr = 0;
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		
	}
	
	// Update is called once per frame
	void Update () {

		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if (next) {

			next = false;
			
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 2.0321f, "y", 0.7397f, "speed", 6.0f, "Delay", 2.1f, "islocal", true, "easetype", iTween.EaseType.spring));
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		}

	}



	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		
		// As in the other controllers, c starts at -1, so the first call uses ToDrag child 0 and
		// skips the task sound.
		c = c + 1;
		if (c != 0) {
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
			
		}
		
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> ();
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();
		
		
	}

	IEnumerator BtnClick(){
		yield return new WaitForSeconds(0.01f);
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);	
		// The button is disabled before the waits, so the sequence cannot be started twice.
		GameObject.Find ("offBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("offBtn").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("offBtn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("on"));
		GameObject.Find ("Stove").transform.GetChild (0).gameObject.SetActive (true);
		yield return new WaitForSeconds(1f);
		GameObject.Find ("Tank").transform.GetChild (0).gameObject.SetActive (true);
		GameObject.Find ("FireSound").GetComponent<AudioSource> ().Play ();
		// PingPong tweens Fluid's z rotation to -0.2 and back repeatedly at speed 15.
		iTween.RotateTo (GameObject.Find ("Fluid"), iTween.Hash ( "z", -0.2f, "speed", 15f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		yield return new WaitForSeconds (1f);
		foreach (GameObject obj in balls) {
			// Every entry in balls needs a ballCo component, since its StartMove is called without
			// a check.
			obj.GetComponent<ballCo> ().StartMove ();
		}

	}


	void OnNextBtn(){
		Application.LoadLevel ("6ClothCut");
	}
}
