/*
 * Counts racket hits on objects tagged plate. Each hit retags the plate, plays a tap sound,
 * launches the plate upward, shows the count and swings the racket's parent, which iTween then
 * swings back through CompAnim. On the fifth hit it waits, hides Racket and sets miniGame.next to
 * true.
 */
using UnityEngine;
using System.Collections;

public class racketClick : MonoBehaviour {
  
	public tk2dTextMesh obj;
	int hits;
	
	void Start () {

		hits = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}





	IEnumerator OnCollisionEnter(Collision col){
		
	if(col.transform.tag=="plate")
		{		
	    // Retagging keeps the same plate from counting twice.
	    col.transform.tag = "Slices";	
		GameObject.Find("TapSound").GetComponent<AudioSource>().Play();	
		hits++;		      
		iTween.RotateTo(this.gameObject.transform.parent.gameObject, iTween.Hash("z",-4.83f,
					"speed",225f,"easetype",iTween.EaseType.linear,"oncomplete","CompAnim","oncompletetarget",this.gameObject));
		col.transform.gameObject.GetComponent<Rigidbody>().AddForce(0,1000,0);		
		obj.text = hits.ToString();
		if(hits==5){
				yield return new WaitForSeconds(0.7f);
				GameObject.Find("Racket").SetActive(false);
				miniGame.next = true;
		}
		}
	}

	void CompAnim(){
		iTween.RotateTo(this.gameObject.transform.parent.gameObject, iTween.Hash("z",4.83f,
					"speed",305f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
	}
}
