using UnityEngine;

/// <summary>
/// Spins its own tyre only while an iTween is attached to it.
/// </summary>
public class TyreRotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.GetComponent<iTween>()){
			// 400 degrees per second counterclockwise.
			transform.Rotate (0, 0, Time.deltaTime * 20 * 20);
		}
	}
}
