/*
 * Lets the player drag a tk2d sprite with the mouse, with behaviour chosen by the object's name.
 * OnMouseDown stores the grab offset, lifts the sorting order to 51 and pauses the object's
 * iTween. OnMouseDrag moves the object each frame, and completes the step for CutterDrag inside a
 * fixed world-space box. OnMouseUp restores the order, repositions the object and resumes the
 * tween. Start must run first, since it captures the Pos and Sort values that later handlers
 * restore.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class ClothDrag : MonoBehaviour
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
	public void OnMouseDown()
	{
		// The offset is object position minus the cursor's world point, so OnMouseDrag can add it
		// back and the object keeps its grab point instead of jumping to the cursor. screenPoint
		// is not assigned in this class, so the depth passed is its default 0.
		offset = gameObject.transform.position - 
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		GameObject.Find ("TapSound").GetComponent<AudioSource> ().Play ();
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 51;
		if(transform.name == "CutterDrag"){
			GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (false);
		}else{
			GameObject.Find ("LineShow").transform.GetChild (0).gameObject.SetActive (true);
		}
		iTween.Pause (gameObject);
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}


	public void OnEnableFalse()
	{
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		// Only the drag and ScaleBtnEffect components are removed; the object stays where it is
		// and visible.
		Destroy(gameObject.GetComponent<ClothDrag>());
		Destroy(gameObject.GetComponent<ScaleBtnEffect>());
	}

	void OnEnableFalse2()
	{
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		Destroy(gameObject.GetComponent<ClothDrag>());
		Destroy(gameObject.GetComponent<ScaleBtnEffect>());
		gameObject.SetActive (false);
	}



	/// <summary>
	/// Raises the mouse drag event.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		if(transform.name == "CutterDrag"){
			// This test runs on every drag frame, so the cutter completes as soon as it lies
			// inside x 0.70 to 2.06 and y -1.34 to -0.23. For example, x 1.0 and y -0.5 pass
			// without a release.
			if(gameObject.transform.position.x > 0.70f && gameObject.transform.position.y > -1.34f && gameObject.transform.position.x < 2.06f && gameObject.transform.position.y < -0.23f){
				
				// Destroy is deferred to the end of the frame, so the rest of this method still
				// runs after the component is removed.
				OnEnableFalse2();
				GameObject.Find ("FinalParticles").transform.GetChild (Random.Range(0,3)).gameObject.GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("TaskSounds").transform.GetChild (Random.Range(0, 4)).gameObject.GetComponent<AudioSource> ().Play ();
				GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
				GameObject.Find ("Controller").transform.GetChild (0).gameObject.SetActive (true);
			}
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	/// <summary>
	/// Raises the mouse up event.
	/// </summary>
	public void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
		if(transform.name == "CutterDrag"){
			gameObject.transform.localPosition = Pos;
			GameObject.Find ("Indicators").transform.GetChild (0).gameObject.SetActive (false);
			GameObject.Find ("Indicators").transform.GetChild (1).gameObject.SetActive (true);
		}else{
			// Objects other than CutterDrag go to a fixed local position rather than back to Pos.
			gameObject.transform.localPosition = new Vector3(3.9f,-1.9f,0);
			GameObject.Find ("LineShow").transform.GetChild (0).gameObject.SetActive (false);
		}

		iTween.Resume (gameObject);

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
