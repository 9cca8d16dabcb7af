using UnityEngine;

/// <summary>
/// One ball of the cover scene: StartMove sends it to its spot, and the last ball to arrive ends
/// the step.
/// </summary>
public class ballCo : MonoBehaviour {

	public Vector3 target;
	public float speed = 2.5f;

	public void StartMove () {
		iTween.MoveTo (gameObject, iTween.Hash ("x", target.x, "y", target.y, "speed", speed, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "MoveComp", "oncompletetarget", gameObject));
	}
	void MoveComp () {
		CoverRubberObj obj = GameObject.Find ("Controller").GetComponent<CoverRubberObj> ();
		obj.rr++;
		if (obj.rr == obj.balls.Length) {
			CoverRubberObj.next = true;
		}
	}
}
