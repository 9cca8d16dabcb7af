/*
 * Lets the player drag a sprite with the mouse and drop it into a target area: objects tagged
 * "plate" have one target rectangle and all others a second one. On press it stores the pointer
 * offset, draws the sprite on top, shows an indicator and pauses iTween motion. While dragging,
 * the sprite follows the pointer at z 0; inside the target it plays effects, removes its own drag
 * components and deactivates. On release it snaps back to the position saved in Start, and each
 * phase raises its event if anything subscribed.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class CutBallDrag : MonoBehaviour {
	
	/// <summary>
	/// Only z is read, as the depth given to ScreenToWorldPoint; nothing here assigns it, so it
	/// stays zero.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Gap between the object and the pointer's world point, so the sprite keeps its grip point
	/// instead of jumping to the cursor.
	/// </summary>
	private Vector3 offset;
	public Vector3 Pos;
	public Vector3 cPos;

	public int Sort;
	private float distance;
	private float valf;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	private bool choc1;
	private bool choc2;
	private bool chocf;
	private int a;
	private int co;

	private void Start() {
		// Saved once; OnMouseUp restores these, so later changes to the resting place must update
		// Pos.
		Pos = transform.localPosition;
		Sort = GetComponent<tk2dSprite> ().SortingOrder;

		choc1 = true;
		choc2 = true;
		valf = 0;
		co = 0;
	}

	// Update is called once per frame
	private void Update () {

	}

	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		GameObject.Find ("TapSound").GetComponent<AudioSource> ().Play ();

		// 50 lifts the dragged sprite above others until Sort is restored on release or drop.
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;

		if (gameObject.transform.tag == "plate") {
			GameObject.Find ("Indicators").transform.GetChild (2).gameObject.SetActive (true);
		} else {
			GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true);
		}
		
		iTween.Pause (gameObject);

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	/// <summary>
	/// Removing the collider and this script stops further mouse events; Destroy takes effect at
	/// frame end, so the caller's remaining lines still run.
	/// </summary>
	void OnEnableFalse() {
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
		Destroy (gameObject.GetComponent<CutBallDrag> ());
		Destroy (gameObject.GetComponent<ScaleBtnEffect> ());
		Destroy (gameObject.GetComponent<BoxCollider> ());
		gameObject.SetActive (false);
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;

		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		if (gameObject.transform.tag == "plate") {
			// Plate target is open bounds x 0.98 to 4.57, y -1.34 to -0.43; e.g. (2, -1) drops,
			// (2, -0.4) does not.
			if(gameObject.transform.position.x > 0.98f) {
				if(gameObject.transform.position.y > -1.34f) {
					if (gameObject.transform.position.x < 4.57f) {
						if (gameObject.transform.position.y < -0.43f) {
							GameObject.Find ("FinalParticles").transform.GetChild (UnityEngine.Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("TaskSounds").transform.GetChild (UnityEngine.Random.Range (0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
							GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();


							OnEnableFalse();

							// Counts placed plates; reaching exactly 5 sets the static next flag.
							GameObject.Find ("Controller").GetComponent<CutBallObj> ().ballCo ++;
							GameObject.Find ("Indicators").transform.GetChild (2).gameObject.SetActive (false);
							// Tints the object named "P" plus this name fully opaque white.
							GameObject.Find ("P" + gameObject.transform.name).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
							print (GameObject.Find ("Controller").GetComponent<CutBallObj> ().ballCo);
						
							if(GameObject.Find ("Controller").GetComponent<CutBallObj> ().ballCo == 5) {
								CutBallObj.next = true;
							}
						}
					}
				}
			}
		} else {
			// Other target is open bounds x -0.81 to 0.085, y -0.525 to 0.416.
			if(gameObject.transform.position.x > - 0.81f) {
				if(gameObject.transform.position.y > -0.525f) {
					if (gameObject.transform.position.x < 0.085f) {
						if (gameObject.transform.position.y < 0.416f) {
							OnEnableFalse();
							GameObject.Find ("FinalParticles").transform.GetChild (UnityEngine.Random.Range (0, 3)).gameObject.GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("TaskSounds").transform.GetChild (UnityEngine.Random.Range (0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
							GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
							
							GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
							// Shows Controller's first child and enables its first child's button
							// and scale effect.
							GameObject.Find ("Controller").transform.GetChild (0).gameObject.SetActive (true);
							GameObject.Find ("Controller").transform.GetChild (0).transform.GetChild (0).gameObject.GetComponent<tk2dButton>().enabled = true;
							GameObject.Find ("Controller").transform.GetChild (0).transform.GetChild (0).gameObject.GetComponent<ScaleBtnEffect>().enabled = true;
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	void OnMouseUp() {
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = Sort;
		gameObject.transform.localPosition = Pos;
		iTween.Resume (gameObject);
		if (gameObject.transform.tag == "plate") {
			GameObject.Find ("Indicators").transform.GetChild (2).gameObject.SetActive (false);
		} else {
			GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
		}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

}
