using UnityEngine;

/// <summary>
/// Pulses the scale up and back for as long as the object exists, so the piece to use next stands out.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "loopType", iTween.LoopType.pingPong, "speed", 0.4f, "easeType", iTween.EaseType.linear));
	}
}
