/*
 * Runs the final scene: slides in the chosen flavour, plays effects, and reacts when the static
 * next flag is raised. FinalDrag sets next when the bag is dropped and Update clears it when it
 * next runs, so the NextBtn slide and effects play once per drop; count is reset in Start and
 * raised by FinalDrag for each item packed.
 */
using UnityEngine;

public class FinalObj : MonoBehaviour {

    public static bool next;
    public int c = -1, count;
	// Use this for initialization
	void Start () {
        count = 0;


        // fruitSelect picks which child of Flavoured is shown, so it must be a valid child index.
        GameObject.Find("Flavoured").transform.GetChild(GameManager.Instance.fruitSelect).gameObject.SetActive(true);
        iTween.MoveTo(GameObject.Find("Flavoured"), iTween.Hash("x", 0f, "speed", 5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "FirstComp", "oncompletetarget", gameObject));
        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

    }
    void FirstComp()
    {
        GameObject.Find("Belt").GetComponent<tk2dSpriteAnimator>().Stop();
    }

	// Update is called once per frame
	void Update () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (next)
        {
            next = false;
            
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 6.75f, "y", -2.24f, "speed", 6f, "Delay", 1.1f, "islocal", true, "easetype", iTween.EaseType.spring));


			GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();

			GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
            
            
           

        }
        
	}
    public void Adding()
    {

		GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
        // c starts at -1, so the first call moves ToDrag child 0, the second child 1, and so on; a
        // call past the last child makes GetChild throw.
        c++;
  
        iTween.MoveTo(GameObject.Find("ToDrag").transform.GetChild(c).gameObject, iTween.Hash("x", 0f, "speed", 5f, "delay", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CompAnim", "oncompletetarget", gameObject));

    }
   
    void OnReplayBtn()
    {
        // Build index 1 replays this level, while index 0 in OnHomeBtn returns home.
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
