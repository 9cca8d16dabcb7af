/*
 * Runs a sequence of scene steps by finding objects by name and child index, switching their
 * buttons, animators and active state, moving them with iTween, and playing random particles and
 * sounds. CutterClick uses count to move the Controller's first child through nine fixed
 * positions, slides MoldUpper after the fifth, and on the tenth call hides that child, slides
 * MoldLower and enables a MoldMachine button. BriefClick(1) and then BriefClick(2) swap the
 * Machinery children, start and stop FireSound, and finally make every BallsFinal child draggable.
 * Adding makes ToDrag children draggable one by one, and the static next flag triggers the NextBtn
 * slide-in from Update.
 */
using UnityEngine;
using System.Collections;

public class CutBallObj : MonoBehaviour {

	public GameObject[] rubbers;
	/// <summary>
	/// Static, so it is shared by every instance; the first Update to find it true clears it, so
	/// each time it is set gives one slide-in and one celebration.
	/// </summary>
	public static bool next;
	/// <summary>
	/// Step index for CutterClick, from 0 to 9; branch n moves the cutter and sets n+1, except
	/// branch 9, which leaves it at 9.
	/// </summary>
	public int count;
	public int ballCo;
	private bool tempRaise;
	private float redSpark;

	/// <summary>
	/// Index of the ToDrag child that Adding last made draggable; -1 means none yet, so the first
	/// call uses child 0. Because the field is public, a value set in the inspector replaces this
	/// -1.
	/// </summary>
	public int c = -1;

	// Use this for initialization
	void Start () {
		// Resetting count makes the first CutterClick take its first branch; c is not reset here,
		// so Adding keeps its field value.
		count = 0;
		ballCo = 0;
		redSpark = 0.3f;
		tempRaise = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Set again on every frame, so the orientation returns to landscape-left even if something
		// else changes it.
		Screen.orientation=ScreenOrientation.LandscapeLeft; 

		if (next) {
			// Cleared before the effects run, so they play once and not on every frame.
			next = false;
			// Slides NextBtn at speed 6 to local (2.0321, 0.7397) with a spring ease.
			iTween.MoveTo (GameObject.Find("NextBtn"),iTween.Hash("x",2.0321f,"y",0.7397f,"speed",6.0f,"Delay",1.1f,
			                                                      "islocal",true,"easetype", iTween.EaseType.spring));
			// Random.Range with ints leaves out the upper bound, so this picks FinalParticles
			// child 0 to 2 and the next line picks TaskSounds child 0 to 3; those parents need at
			// least 3 and 4 children. The same particle, task sound and ParSound set is used in
			// Adding, CutterClick's last step and BriefClick(2).
			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Plays particles and ParSound, moves c to the next ToDrag child, and adds drag and scale
	/// components to it.
	/// </summary>
	public void Adding(){
		GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

		// Trace: c -1 becomes 0 and no task sound plays; the next call makes c 1, plays a task
		// sound and uses child 1.
		c++;
		if(c!=0)
		{
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
		}

		// GetChild(c) needs ToDrag to have more than c children; out of range it throws after the
		// effects have already played. Each call adds new components without checking for ones
		// already there.
		GameObject.Find("ToDrag").transform.GetChild(c).gameObject.AddComponent<RubberMeltDrag>();
		GameObject.Find("ToDrag").transform.GetChild(c).gameObject.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Run as a coroutine, each call plays CutSound and runs one branch picked by count.
	/// </summary>
	IEnumerator CutterClick()
	{
		GameObject.Find("CutSound").GetComponent<AudioSource>().Play();

		if(count==0)
		{
			// In each branch the child's button and scale effect are switched off and its iTween
			// tweens are paused while its Animator runs for 1.2 s, then all are restored. Because
			// count only advances after that wait, a second start during those 1.2 s would read
			// the same count and run the same branch again.
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;

			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;

			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);

			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;

			yield return new WaitForSeconds(1.2f);

			// The parent is moved, not the animated child, so the child keeps its local offset;
			// the Vector2 becomes a Vector3 with z set to 0.
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-0.544f,1.484f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;

			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;

			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);

			// Advanced only after the wait, so the next call takes the next branch.
			count+=1;
		}
		else if(count==1)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-1.32f,1.819f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==2)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-2.003f,1.443f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==3)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-2.619f,1.807f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==4)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(0.434f,0.370f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);

			count++;

			// Only on the fifth step (count 4 to 5) does MoldUpper also slide, to local (-6.94,
			// 1.38).
			iTween.MoveTo(GameObject.Find("MoldUpper"),iTween.Hash("x",-6.94f,"y",1.38f,"speed",4.0f,"delay",0.0f,"islocal",true,"easetype",iTween.EaseType.easeInOutElastic));

		}
		else if(count==5)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-0.437f,0.61f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==6)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-1.193f,0.328f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==7)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-1.939f,0.603f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==8)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.localPosition = new Vector2(-2.751f,0.324f);
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=true;
			iTween.Resume (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			count+=1;
		}
		else if(count==9)
		{
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<ScaleBtnEffect>().enabled=false;
			
			iTween.Pause (GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject);
			
			GameObject.Find("Controller").transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<Animator>().enabled=true;
			
			yield return new WaitForSeconds(1.2f);

			// Last step: the Controller's first child is deactivated instead of moved, and count
			// stays 9, so any further call would run this branch again.
			GameObject.Find("Controller").transform.GetChild(0).gameObject.SetActive(false);


			// MoldLower slides to local (-9.44, -4.14), and the 0.6 s wait passes before the
			// indicator and the machine button are turned on.
			iTween.MoveTo(GameObject.Find("MoldLower"),iTween.Hash("x",-9.44f,"y",-4.14f,"speed",4.0f,"delay",0.0f,"islocal",true,"easetype",iTween.EaseType.easeInOutElastic));

			yield return new WaitForSeconds(0.6f);

			GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(true);

			// This MoldMachine button is the one BriefClick(1) turns off first, so the steps pass
			// from the cutter to the machine stage.
			GameObject.Find("MoldMachine").transform.GetChild(3).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;


			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// i selects one of two stages: 1 starts the machine and 2 stops it and frees the balls; any
	/// other value does nothing.
	/// </summary>
	IEnumerator BriefClick(int i)
	{
		if(i==1)
		{
			GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("MoldMachine").transform.GetChild(3).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;

			// The short wait puts the sound and the swaps below on a later frame than the button
			// and indicator changes.
			yield return new WaitForSeconds(0.01f);

			GameObject.Find("FireSound").GetComponent<AudioSource>().Play();

			// Hides MoldMachine child 2 and swaps Machinery from child 0 to child 1; stage 2 swaps
			// these back.
			GameObject.Find("MoldMachine").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("Machinery").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("Machinery").transform.GetChild(1).gameObject.SetActive(true);
			
			// For these 3 s both machine buttons are off; after that the Mold2Machine button that
			// stage 2 turns off is enabled.
			yield return new WaitForSeconds(3.0f);
			
			GameObject.Find("Mold2Machine").transform.GetChild(2).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=true;
			
			GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(true);

		}
		else if(i==2)
		{
			GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("Mold2Machine").transform.GetChild(2).transform.GetChild(0).gameObject.GetComponent<tk2dButton>().enabled=false;
			// Stops the sound stage 1 started and brings back Machinery child 0, as it was before
			// stage 1.
			GameObject.Find("FireSound").GetComponent<AudioSource>().Stop();
			
			GameObject.Find("Machinery").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Machinery").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("MoldMachine").transform.GetChild(4).gameObject.SetActive(true);
			
			// Only x is given, so basket moves along x to local 2.96322 at a constant speed.
			iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",2.96322f,"speed",10.0f,"delay",0.0f,"islocal",true,"easetype",iTween.EaseType.linear));
			
			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
			
			// After 1 s every BallsFinal child gets CutBallDrag and ScaleBtnEffect; childCount and
			// Find are read again on every pass of the loop.
			yield return new WaitForSeconds(1.0f);
			
			for(int x=0; x<GameObject.Find("BallsFinal").transform.childCount; x++)
			{
				GameObject.Find("BallsFinal").transform.GetChild(x).gameObject.AddComponent<CutBallDrag>();
				GameObject.Find("BallsFinal").transform.GetChild(x).gameObject.AddComponent<ScaleBtnEffect>();
			}

		}
	}

	void OnNextBtn()
	{
		// LoadLevel finds the scene by name, so a scene called 4Cooling must be in the build
		// settings.
		Application.LoadLevel("4Cooling");
	}
}
