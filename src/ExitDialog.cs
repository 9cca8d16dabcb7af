/*
 * Shows a quit dialog when Escape is held by sliding this object to the origin, setting
 * GameManager's exit flag and turning off the Play and RateUs buttons; BtnNo undoes all three,
 * BtnYes quits, and BtnRate closes the dialog before calling TsAdsManager.RateUs.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so the tween restarts on each of those
		// frames.
		if(Input.GetKey(KeyCode.Escape))
		{
			iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f
			                                     ,"oncomplete",string.Empty,"oncompletetarget",gameObject));
			
			GameManager.Instance.b_ExitDialogEnable = true;
			GameObject.Find("Play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled = false;
		}
	}

	void BtnYes()
	{
		Application.Quit();
	}
	
	void BtnNo()
	{

		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(10,0,0),"easeType",iTween.EaseType.easeOutQuad,"time",0.3f
		                                     ,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		GameObject.Find("Play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled = true;
	}

	void BtnRate()
	{
		
		// Closes the dialog as BtnNo does, so the cleared flag lets the store page open.
		BtnNo();
		TsAdsManager.RateUs();
	}
}
