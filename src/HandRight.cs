using UnityEngine;

public class HandRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Swings the hint hand 0.1 left and back forever from its starting local x.
        iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.localPosition.x - 0.1f, "speed", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
