/*
 * Runs a timed sequence: this object drops with a bounce after 1.2 seconds. At 3 seconds, Comp
 * hides Balli and shows and slides Controller's first child, and 3 seconds later OnCom shows the
 * first indicator and enables the Handle button.
 */
using UnityEngine;

public class stampBallMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (this.gameObject,iTween.Hash("y",-1.42f,"speed",2.5f,"delay",1.2f,
		                                           "islocal",true,"easetype",iTween.EaseType.easeInBounce));		

		Invoke("Comp",3);
	}


	void Comp(){
		// Guarded because Find returns null once Balli is inactive.
		if(GameObject.Find("Balli"))
		GameObject.Find("Balli").SetActive(false);
		GameObject.Find("Controller").transform.GetChild(0).gameObject.SetActive(true);
		iTween.MoveTo(GameObject.Find("Controller").transform.GetChild(0).gameObject,iTween.Hash("x",2.69f,"speed",2.5f,"delay",0.5f,
		                                                                                         "islocal",true,"easetype",iTween.EaseType.linear,
		                                                                                         "oncomplete","","oncompletetarget",this.gameObject));
		Invoke("OnCom",3);
	}

	void OnCom(){
		GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("Handle").GetComponent<tk2dButton>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
