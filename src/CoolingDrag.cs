/*
 * Lets the player drag a tk2d sprite and completes the cooling step when it enters a fixed
 * world-space area. OnMouseDown stores the grab offset, raises the sorting order to 50, shows the
 * first indicator and pauses the object's iTween. OnMouseDrag moves it and tests the area every
 * frame, and OnMouseUp snaps it back to the local position captured in Start. On success the
 * object is destroyed, and the FridgeDoor button and its first child are turned back on for the
 * next step.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class CoolingDrag : MonoBehaviour
{


	/// <summary>
	/// Down.
	/// </summary>
	public event System.Action ActionDownEvent;
	/// <summary>
	/// Move.
	/// </summary>
	public event System.Action ActionMoveEvent;
	/// <summary>
	/// Up.
	/// </summary>
	public event System.Action ActionUpEvent;

	#region VARIABLES
	// holds the distance maths for dragging objects
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public Vector3 cPos;
	public int Sort;
	float distance;
	float valf;
	private bool choc1;
	private bool choc2;
	private bool chocf;
	private int a;
	private int co;
	#endregion

	#region MAIN METHODS
	void Start ()
	{
		Pos = transform.localPosition;
		Sort = GetComponent<tk2dSprite>().SortingOrder;
		choc1 = true;
		choc2 = true;
		valf = 0;	
		co = 0;	
	}

	void Update()
	{
	}
	#endregion


	/// <summary>
	/// Raises the mouse down event.
	/// </summary>
	void OnMouseDown()
	{
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		GameObject.Find ("TapSound").GetComponent<AudioSource> ().Play ();
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true);
		iTween.Pause (gameObject);
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}


	void OnEnableFalse()
	{
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		// Destroy is deferred to the end of the frame, so gameObject is still valid for the
		// SetActive call that hides it at once.
		Destroy(gameObject.GetComponent<CoolingDrag>());
		Destroy(gameObject.GetComponent<ScaleBtnEffect>());
		Destroy(gameObject.GetComponent<BoxCollider>());
		Destroy(gameObject);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Raises the mouse drag event.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		 	// The area is x -4.01 to -0.92 and y -1.48 to 0.97; for example, a position of (-2, 0)
		 	// completes the step during the drag, without a release.
		 	if(gameObject.transform.position.x > -4.01f && gameObject.transform.position.y > -1.48f && gameObject.transform.position.x < -0.92f && gameObject.transform.position.y < 0.97f){
				
				OnEnableFalse();
				GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
				GameObject.Find ("Controller").transform.GetChild (0).gameObject.SetActive (true);
				GameObject.Find ("FridgeDoor").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("FridgeDoor").transform.GetChild (0).gameObject.SetActive (true);
			}
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Raises the mouse up event.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		// Any release that has not completed the step returns the object to Pos.
		gameObject.transform.localPosition = Pos;
		iTween.Resume (gameObject);
		GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true);
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
