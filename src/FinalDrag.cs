/*
 * Drags a sprite with the mouse and, when it enters a fixed world-space rectangle, finishes one
 * packing step and removes its own drag parts. Start records the home position and sorting order,
 * OnMouseDown stores the grab offset and lifts the sprite, OnMouseDrag moves it and tests the
 * rectangle, and OnMouseUp snaps it home. Drops chain through shared objects: ordinary items raise
 * FinalObj.count, the second one adds this component to BoxCover, BoxCover adds it to Bag, and Bag
 * sets the static FinalObj.next that FinalObj.Update consumes.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class FinalDrag : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 Pos,cPos;
    public int Sort;
    float distance,valf;
    bool choc1,choc2,chocf;
    int a;
    
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    // Use this for initialization
    void Start()
    {
        // Pos and Sort are read once here and restored by OnMouseUp, so a drop that misses the
        // rectangle sends the sprite back to where it started.
        Pos = transform.localPosition;
        Sort = GetComponent<tk2dSprite>().SortingOrder;
      
        choc1 = true;
        choc2 = true;
        valf = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void OnMouseDown()
    {
        // The offset is the sprite's world position minus the world point under the cursor; adding
        // it back while dragging keeps the grabbed spot under the cursor instead of jumping the
        // sprite's origin to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (transform.tag == "Slices")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
            // The child is kept one above its parent so it still draws on top while the slice is
            // lifted to 50.
            transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().SortingOrder = 51;
        }
        if (transform.name == "Bag")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;

            GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(true);
        }

        else
        {
            GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(true);
        }
        iTween.Pause(gameObject);

        if (ActionDownEvent != null)
            ActionDownEvent();
    }
    void OnEnableFalse()
    {
        gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        // Destroy is deferred to the end of the frame, so code after this call in the caller,
        // including the ActionMoveEvent raise, still runs.
        Destroy(gameObject.GetComponent<FinalDrag>());
        Destroy(gameObject.GetComponent<ScaleBtnEffect>());
        Destroy(gameObject.GetComponent<BoxCollider>());
        gameObject.SetActive(false);
        
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
      
        if (transform.name == "Bag")
        {
            // The test runs on every drag frame with strict bounds, so the step fires as soon as
            // the sprite enters the open rectangle, before the button is released.
            if (gameObject.transform.position.x > 6.93f)
            {
                if (gameObject.transform.position.y > -1.54f)
                {
                    if (gameObject.transform.position.x < 11.29f)
                    {
                        if (gameObject.transform.position.y < 2.16f)
                        {
                            OnEnableFalse();
                            GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(false);
                            GameObject.Find("Controller").transform.GetChild(0).gameObject.SetActive(true);
                            FinalObj.next = true;
                        }
                    }
                }
            }
        }
        else
        {
            if (gameObject.transform.position.x > 1.685f)
            {
				if (gameObject.transform.position.y > -1.933f)
				{
					if (gameObject.transform.position.x < 4.999f)
					{
						if (gameObject.transform.position.y < -1.058f)
						{

							// Random.Range with ints excludes the upper bound, so this picks
							// particle child 0 to 2, and the task sound below picks child 0 to 3.
							GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
							GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
							GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
							GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
							if (transform.name != "BoxCover")
							{
								GameObject.Find("Controller").GetComponent<FinalObj>().count++;

								// count is reset to 0 in FinalObj.Start, so the first item shows
								// Bag child 0; the second, or any later one, shows child 1, pans
								// the camera to x 6.28 and makes BoxCover draggable.
								if (GameObject.Find("Controller").GetComponent<FinalObj>().count == 1)
								{
									GameObject.Find("Bag").transform.GetChild(0).gameObject.SetActive(true);
								}
								else
								{
									GameObject.Find("Bag").transform.GetChild(1).gameObject.SetActive(true);
									iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 6.28f, "speed", 6f , "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

									// Because this class requires a BoxCollider, AddComponent also
									// adds one if BoxCover lacks it, giving it mouse events.
									GameObject.Find("BoxCover").AddComponent<FinalDrag>();
									GameObject.Find("BoxCover").AddComponent<ScaleBtnEffect>();
                                }
								OnEnableFalse();

							}
							else
							{
								// BoxCover is the step before the bag: it shows Bag child 3 and
								// hands dragging on to Bag.
								GameObject.Find("Bag").transform.GetChild(3).gameObject.SetActive(true);										
								OnEnableFalse();
								GameObject.Find("Bag").AddComponent<FinalDrag>();
								GameObject.Find("Bag").AddComponent<ScaleBtnEffect>();
							}


							
						}
					}
				}
			}
        }
      
        if (ActionMoveEvent != null)
            ActionMoveEvent();

    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        gameObject.transform.localPosition = Pos;
        iTween.Resume(gameObject);
       
        if (transform.name == "Bag")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(false);
        }

        if (transform.tag == "Slices")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
            transform.GetChild(0).gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort+1;
        }
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
        if (ActionUpEvent != null)
            ActionUpEvent();

    }
   
}
