/*
 * Drives the last scene, handing drag ability to pieces one at a time and playing effects. Adding
 * attaches RubberMeltDrag and ScaleBtnEffect to the next ToDrag child; FinalSceneDrag sets the
 * static next flag, which Update clears before sliding NextBtn in, playing effects and showing a
 * Chartboost ad.
 */
using UnityEngine;

public class FinalScene : MonoBehaviour {
    public static bool next;
    public GameObject[] balls;
    public int c = -1;
    public int rr, nmbr;
	// Use this for initialization
	void Start () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        rr = 0;
        nmbr = 0;

        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
	

	}
	
	// Update is called once per frame
	void Update () {
      Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (next)
        {
            next = false;

            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 8.2f, "y", 1.14f, "speed", 6f, "Delay", 4f, "islocal", true, "easetype", iTween.EaseType.spring));

            GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

            GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

            GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
            TsAdsManager.ShowChartboost();
        }
        


	}
    public void Adding()
    {

        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        c++;
        // c starts at -1, so the first call enables child 0 without a task sound, and each later
        // call, with c at 1 or more, plays one.
        if (c != 0)
        {
        GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

        }
        // Adding the drag component also adds a BoxCollider through its RequireComponent
        // attribute, so the child starts receiving mouse events.
        GameObject.Find("ToDrag").transform.GetChild(c).gameObject.AddComponent<RubberMeltDrag>();
        GameObject.Find("ToDrag").transform.GetChild(c).gameObject.AddComponent<ScaleBtnEffect>();

    }
  
    void OnReplayBtn()
    {
        Application.LoadLevel(1);
    }
    void OnRateUsBtn()
    {
        TsAdsManager.RateUs();
    }
    void OnHomeBtn()
    {
        Application.LoadLevel(0);
    }

}
