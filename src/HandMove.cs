using UnityEngine;

public class HandMove : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
        // Bobs the hint hand 0.1 down and back forever from its starting local y.
        iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.localPosition.y  -0.1f, "speed", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
