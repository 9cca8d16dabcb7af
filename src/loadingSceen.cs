/*
 * Drives a loading screen by hiding the menu and exit box and rocking the LogoL object back and
 * forth. Each frame it then widens a clipped fill sprite, and it loads the 2RubberMelt scene once
 * the fill is full.
 */
using UnityEngine;

public class loadingSceen : MonoBehaviour {

	public GameObject fill;
	public GameObject menObj;
	public GameObject exitBox;

	bool filling;
	float fillAmount;
	void Start () {

		menObj.SetActive (false);
		exitBox.SetActive (false);

		iTween.RotateTo (GameObject.Find ("LogoL"),iTween.Hash("z",-1f,
			                                                       "speed",2f,
			                                                        "easetype",iTween.EaseType.linear,
		                                                              "loopType", iTween.LoopType.pingPong));

		fillAmount = 0;
		filling = true;
	
	}
	
	// Update is called once per frame
	void Update () {

	
	
		if(filling == true)
		{
			if(fillAmount < 1)
			{
				// At 0.4 per second the fill goes from 0 to 1 in about 2.5 seconds.
				fillAmount+=0.4f *Time.deltaTime;
				fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,fillAmount,1);
			}
			else
			{
				filling = false;
				Application.LoadLevel("2RubberMelt");
			}
		}	
	}
}
