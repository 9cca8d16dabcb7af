using UnityEngine;

public class ruuberMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	

		// Slides down to local y -0.64 at constant speed, starting immediately.
		iTween.MoveTo(this.gameObject,iTween.Hash("y",-0.64f,"speed",3f,"delay",0f,
			"islocal", true,"easetype",iTween.EaseType.linear));
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
