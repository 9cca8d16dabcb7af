/*
 * Runs the cloth-cutting scene: it plays a particle burst and sound on start, steps through five
 * cuts on the cutter button, then slides in the next button. CutterClick uses cutnmbr as the cut
 * index. Each cut disables the Cutter button while its animation plays, flings child cutnmbr of
 * CuttedPiece off screen and moves CutterAnim to the next cut spot. The fifth cut sets the static
 * next flag, which Update consumes once to animate NextBtn and play effects. Adding hands the drag
 * components to successive ToDrag children.
 */
using UnityEngine;
using System.Collections;

public class ClothObj : MonoBehaviour {

	public  GameObject[] balls;
	/// <summary>
	/// Static, so it is shared by all instances; Update clears it on the first frame it sees it
	/// true, so the completion effects run once each time it is set.
	/// </summary>
	public static bool next;
	public int rr;
	public int cutnmbr;
	public int c = -1;
	void Start () {
		rr = 0;
		cutnmbr = 0;

		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
	}
	
	// Update is called once per frame
	void Update () {

		// Orientation is reapplied on every frame to hold the scene in landscape.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	
		if (next) {

			next = false;
			
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 2.0321f, "y", 0.7397f, "speed", 6.0f, "Delay", 2.1f, "islocal", true, "easetype", iTween.EaseType.spring));
			// Random.Range with ints excludes the upper bound, so one of children 0 to 2 of
			// FinalParticles and one of children 0 to 3 of TaskSounds is picked.
			GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		}

	}



	public void Adding(){
		GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		
		// c starts at -1, so the first call works on ToDrag child 0 and skips the task sound; the
		// second works on child 1 and plays one.
		c = c + 1;
		if (c != 0) {
			GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();

		}

		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<RubberMeltDrag> ();
		GameObject.Find ("ToDrag").transform.GetChild (c).gameObject.AddComponent<ScaleBtnEffect> ();

		
	}
	void SampleCutter(){
		GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
	}
	IEnumerator CutterClick(){
		GameObject.Find ("CutSound").GetComponent<AudioSource> ().Play ();
		// The branches differ only in where the piece is thrown and where CutterAnim goes: pieces
		// 0, 3 and 4 go to local x 6.57, pieces 1 and 2 to x -7.27, all at y -1.53 with a -720
		// degree spin.
		if (cutnmbr == 0) {
			// Disabling the button for the 3.2 second wait keeps a second click from starting
			// another cut before cutnmbr advances.
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
			yield return new WaitForSeconds (3.2f);
			GameObject.Find ("CutSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("x", 6.57f, "y", -1.53f, "speed", 6.5f, "delay", 0.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("z", -720f, "speed", 75f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("CutterAnim").transform.localPosition=new Vector2(-1.807f,0.222f);
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = true;
			// Incrementing only after the wait means the next click picks the next branch and the
			// next piece index.
			cutnmbr = cutnmbr + 1;
		}else if (cutnmbr == 1) {
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
			yield return new WaitForSeconds (3.2f);
			GameObject.Find ("CutSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("x", -7.27f, "y", -1.53f, "speed", 6.5f, "delay", 0.0f, "islocal", true, "easetype",iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("z", -720f, "speed", 75f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("CutterAnim").transform.localPosition=new Vector2(-1.43f,-0.94f);
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = true;
			cutnmbr = cutnmbr + 1;
		}else if (cutnmbr == 2) {
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
			yield return new WaitForSeconds (3.2f);
			GameObject.Find ("CutSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("x", -7.27f, "y", -1.53f, "speed", 6.5f, "delay", 0.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("z", -720f, "speed", 75f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("CutterAnim").transform.localPosition=new Vector2(1.93f,-0.97f);
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = true;
			cutnmbr = cutnmbr + 1;
		}else if (cutnmbr == 3) {
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
			yield return new WaitForSeconds (3.2f);
			GameObject.Find ("CutSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("x", 6.57f, "y", -1.53f, "speed", 6.5f, "delay", 0.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("z", -720f, "speed", 75f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("CutterAnim").transform.localPosition=new Vector2(0.1f,-0.43f);
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = true;
			cutnmbr = cutnmbr + 1;
		}else if (cutnmbr == 4) {
			// The last cut leaves the Cutter button disabled and cutnmbr at 4, hides CutterAnim
			// and raises next instead of advancing.
			GameObject.Find ("Cutter").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Cutter").GetComponent<Animator> ().Play ("ClothCut");
			yield return new WaitForSeconds (3.2f);
			GameObject.Find ("CutSound").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("x", 6.57f, "y", -1.53f, "speed", 6.5f, "delay", 0.0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("CuttedPiece").transform.GetChild (cutnmbr).gameObject, iTween.Hash ("z", -720f, "speed", 75f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("CutterAnim").SetActive(false);
			next=true;
		}


	}


	void OnNextBtn(){
		Application.LoadLevel ("7BallCloth");
	}

}
