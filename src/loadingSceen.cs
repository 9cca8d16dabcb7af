using UnityEngine;

/// <summary>
/// Fills the tk2d clipped bar from zero to one, then loads the next scene once.
/// </summary>
public class loadingSceen : MonoBehaviour {

	public GameObject fill;
	public GameObject menObj;
	public GameObject exitBox;

	bool isOk;
	float f;
	void Start () {

		menObj.SetActive (false);
		exitBox.SetActive (false);

		iTween.RotateTo (GameObject.Find ("LogoL"),iTween.Hash("z",-1f,
			                                                       "speed",2f,
			                                                        "easetype",iTween.EaseType.linear,
		                                                              "loopType", iTween.LoopType.pingPong));

		f = 0;
		isOk = true;
	
	}
	
	// Update is called once per frame
	void Update () {

	
	
		if(isOk == true)
		{
			if(f < 1)
			{
				// The bar grows 0.4 per second, so a full fill takes about 2.5 seconds.
				f+=0.4f *Time.deltaTime;
				fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,f,1);
			}
			else
			{
				// Clearing the flag first keeps LoadLevel from being called on later frames.
				isOk = false;
				Application.LoadLevel("2RubberMelt");
			}
		}	
	}
}
