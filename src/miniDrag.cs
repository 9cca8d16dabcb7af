/*
 * Lets an object be dragged sideways along a fixed horizontal line, then snaps it back to its
 * starting spot on release. Start caches the local position and the sprite's sorting order. Press,
 * drag and release each raise their own event for listeners, and the object's tweens pause while
 * it is held. The OnEnableFalse variants restore the sorting order and remove the ClothDrag and
 * ScaleBtnEffect components, and the second one also hides the object.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class miniDrag : MonoBehaviour {
		
	Vector3 screenPoint;
	Vector3 offset;
	public Vector3  Pos; 
	public Vector3  cPos; 
	public int Sort;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	float distance; 
	float valf;
	bool choc1;
	bool choc2;
	bool chocf;
	int a;
	int co;
	// Use this for initialization
	void Start ()
	{
		Pos = transform.localPosition;
		// Needs a tk2dSprite on the same object. The order is kept so OnEnableFalse can restore it
		// later.
		Sort = GetComponent <tk2dSprite> ().SortingOrder;
		choc1 = true;
		choc2 = true;
		valf = 0f;
		co = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	public void OnMouseDown()
	{
		// The offset keeps the grabbed point under the pointer, so the object does not jump its
		// centre to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
			new Vector3(Input.mousePosition.x, Input.mousePosition.y,
			screenPoint.z));
		GameObject.Find ("TapSound").GetComponent<AudioSource> ().Play ();     

		iTween.Pause(gameObject);  
		if(ActionDownEvent!=null)
			ActionDownEvent();
	}

	public void OnEnableFalse() 
	{
		gameObject.GetComponent <tk2dSprite> ().SortingOrder = Sort;

		Destroy (gameObject.GetComponent <ClothDrag> ());
		Destroy (gameObject.GetComponent <ScaleBtnEffect> ()); 
	} 

	void OnEnableFalse2() 
	{
		gameObject.GetComponent <tk2dSprite> ().SortingOrder = Sort;
		Destroy (gameObject.GetComponent <ClothDrag> ());
		Destroy (gameObject.GetComponent <ScaleBtnEffect> ());
		gameObject.SetActive (false);
	}

	void OnMouseDrag()
	{		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, 
			Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;	
		// Only x follows the pointer. y is pinned to -3.57 and z to 0, so the object slides along
		// one line.
		gameObject.transform.position = new Vector3 (curPosition.x, -3.57f, 0);  
		if(ActionMoveEvent!=null)
			ActionMoveEvent();	
	}

	public void OnMouseUp()
	{	  
		Cursor.visible =true;
		// Snaps back to the Pos cached in Start, so Start must have run before the first release.
		gameObject.transform.localPosition = Pos;
		iTween.Resume(gameObject);
		if(ActionUpEvent!=null)
			ActionUpEvent();
	}	

}
