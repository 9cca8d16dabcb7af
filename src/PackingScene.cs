/*
 * Plays a two-button packing machine sequence as a chain of iTween completion callbacks,
 * coroutines and one timed Invoke. Start slides the jar in and FirstComp enables the first button;
 * FirstBtn drops three balls and moves the jar on, and FirstComp2 enables the second button.
 * Secbtn, RingComp, LidComp and LidComp2 turn the ring, lower and raise the nozzle and slide the
 * jar out, then CompLetion either reloads this scene for another round or raises the static next
 * flag that Update turns into the NextBtn slide.
 */
using UnityEngine;
using System.Collections;

public class PackingScene : MonoBehaviour {

    public static bool next;
    public GameObject[] balls;
    public int c = -1;
    public int rr, nmbr;
	// Use this for initialization
	void Start () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        rr = 0;
        nmbr = 0;
        iTween.MoveTo(GameObject.Find("Jaar"), iTween.Hash("x", -0.62f, "speed", 4f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "FirstComp", "oncompletetarget", gameObject));

        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
	

	}
    void FirstComp()
    {
        // Each button is enabled only once the jar has arrived and disabled as soon as its step
        // starts, so a step cannot be started again while it runs.
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// FirstBtn and Secbtn are coroutines, so they advance only when run through StartCoroutine;
    /// their waits pause the sequence without blocking the frame.
    /// </summary>
    IEnumerator FirstBtn()
    {
        GameObject.Find("off").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("off").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("balSound").GetComponent<AudioSource>().Play();
        // The three balls start at 0.5, 1.5 and 2.5 seconds, each to its own height with a bounce
        // ease; the 3 second wait below is counted from the same moment as these delays.
        iTween.MoveTo(GameObject.Find("MBall1"), iTween.Hash("y", -3.916f, "speed", 2.5f, "delay", 0.5f, "islocal", true, "easetype",iTween.EaseType.easeOutBounce));

        iTween.MoveTo(GameObject.Find("MBall2"), iTween.Hash("y", -3.27f, "speed", 2.5f, "delay", 1.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));

        iTween.MoveTo(GameObject.Find("MBall3"), iTween.Hash("y", -2.67f, "speed", 2.5f, "delay", 2.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(3);
        GameObject.Find("balSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("MachineBalls").SetActive(false);


        GameObject.Find("Jaar").transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);

        // The button sprite goes back to off before the jar moves on to x 2.17, whose completion
        // enables the second button.
        GameObject.Find("off").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("off").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));
        iTween.MoveTo(GameObject.Find("Jaar"), iTween.Hash("x", 2.17f, "speed", 4f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "FirstComp2", "oncompletetarget", gameObject));


    }
    void FirstComp2()
    {
        GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("off2").GetComponent<tk2dButton>().enabled = true;
    }
    IEnumerator Secbtn()
    {
        
        GameObject.Find("MacSound").GetComponent<AudioSource>().Play();
        GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("off2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("off2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("off").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("on"));



        yield return new WaitForSeconds(0.2f);


        // The ring turns to z -11.4 degrees, and only its completion callback starts the nozzle,
        // so each machine step waits for the previous motion.
        iTween.RotateTo(GameObject.Find("ring2"), iTween.Hash("z", -11.4f, "speed", 25f, "easetype", iTween.EaseType.linear, "oncomplete", "RingComp", "oncompletetarget", gameObject));
        

    }
    void RingComp()
    {//Nosel
        iTween.MoveTo(GameObject.Find("Nosel2"), iTween.Hash("y",-0.77f, "speed", 2.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "LidComp", "oncompletetarget", gameObject));
        GameObject.Find("off2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("off").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("off"));

    }
    void LidComp()
    {//Nosel
        GameObject.Find("Jaar").transform.GetChild(1).gameObject.SetActive(true);
        GameObject.Find("ring2").transform.GetChild(2).gameObject.SetActive(false);

        // After the lid child is shown, the nozzle goes back up from -0.77 to -0.53 following a 1
        // second delay.
        iTween.MoveTo(GameObject.Find("Nosel2"), iTween.Hash("y",-0.53f, "speed", 2.5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "LidComp2", "oncompletetarget", gameObject));

    }
    void LidComp2()
    {
        GameObject.Find("MacSound").GetComponent<AudioSource>().Stop();

        iTween.MoveTo(GameObject.Find("Jaar"), iTween.Hash("x", 6.26f, "speed", 4f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
        // CompLetion is timed with Invoke rather than chained to the jar's slide, so it runs 1.1
        // seconds after this call whatever the slide's length.
        Invoke("CompLetion",1.1f);
    }
    void CompLetion()
    {
        // With PackGame at 0, the scene reloads with 1, then with 2, and the third pass sets next;
        // a value of 2 or more goes straight to next.
        if (GameManager.Instance.PackGame <= 1)
        {
			
            GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

            GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

            GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

            GameManager.Instance.PackGame++;
            Application.LoadLevel("10Packing");
        }
        else
        {
            next = true;

        }
       
       
    }
	// Update is called once per frame
	void Update () {
      Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (next)
        {
            // next is cleared before use, so each time CompLetion sets it the button slides in and
            // the effects play once.
            next = false;

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.18f, "y", -0.64f, "speed", 6f, "Delay", 1.4f, "islocal", true, "easetype", iTween.EaseType.spring));

			GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

			GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        }
        

	}
    void OnNextBtn()
    {
        Application.LoadLevel("11Boxing");
    }
}
