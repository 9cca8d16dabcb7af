using UnityEngine;

/// <summary>
/// Spins this object's tyre only while the camera carries an iTween, so tyres turn during the pan.
/// </summary>
public class TruckTyreRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.Find("tk2dCamera").GetComponent<iTween>()){
		// 600 degrees per second clockwise.
		transform.Rotate (0, 0, -Time.deltaTime* 30 * 20);
		}
	}
}
