using UnityEngine;

/// <summary>
/// Rocks the object toward 7 degrees and back continuously.
/// </summary>
public class ButtonEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.RotateTo (gameObject, iTween.Hash("z" , 7f, "loopType", iTween.LoopType.pingPong, "speed", 30f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
