/*
 * Drag-and-drop for a rubber piece that drops it into the tank once it enters a fixed rectangle.
 * Start records the home position and sorting order, OnMouseDown plays a tap sound, lifts the
 * sprite and shows a hint, OnMouseDrag moves it and checks the rectangle each frame, and OnMouseUp
 * restores order and position. It can be attached at runtime, as FinalScene.Adding does.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class RubberMeltDrag : MonoBehaviour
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
        // This line and OnMouseDrag convert the cursor at the same screenPoint.z depth, so the
        // offset stored here stays valid while dragging.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find("TapSound").GetComponent<AudioSource>().Play();
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(true);
        iTween.Pause(gameObject);

        if (ActionDownEvent != null)
            ActionDownEvent();
    }
    void OnEnableFalse()
    {
        gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        Destroy(gameObject.GetComponent<RubberMeltDrag>());
        Destroy(gameObject.GetComponent<ScaleBtnEffect>());
        Destroy(gameObject.GetComponent<BoxCollider>());
        gameObject.SetActive(false);
        
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
      
        // A hit is tested on every drag frame with strict bounds x -2.9 to 2.47 and y 1.18 to 1.7,
        // so the piece drops on entry, before release.
        if (gameObject.transform.position.x > -2.9f)
        {
            if (gameObject.transform.position.y > 1.18f)
            {
                if (gameObject.transform.position.x < 2.47f)
                {
                    if (gameObject.transform.position.y < 1.7f)
                    {
                        // OnEnableFalse only queues the component destroys, so the name checks
                        // below still run in this frame.
                        OnEnableFalse();
                        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
                        // The piece's name picks the tank child to show: RubberPieces1 to 3 show
                        // children 1 to 3 and call RubberMeltObj.Adding on Controller; a name
                        // matching none of these just hides the piece and the hint.
                        if(transform.name == "RubberPieces1")
                            {
                            GameObject.Find("Tank").transform.GetChild(1).gameObject.SetActive(true);
                            GameObject.Find("Controller").GetComponent<RubberMeltObj>().Adding();
                        }
                        if (transform.name == "RubberPieces2")
                        {
                            GameObject.Find("Tank").transform.GetChild(2).gameObject.SetActive(true);
                            GameObject.Find("Controller").GetComponent<RubberMeltObj>().Adding();
                        }
                        if (transform.name == "RubberPieces3")
                        {
                            GameObject.Find("Tank").transform.GetChild(3).gameObject.SetActive(true);
                            GameObject.Find("Controller").GetComponent<RubberMeltObj>().Adding();
                        }
                        if (transform.name == "RubberPieces4")
                        {
                            // RubberPieces4 instead shows tank child 4, enables the BtnFire button
                            // and shows its hint, without calling Adding.
                            GameObject.Find("Tank").transform.GetChild(4).gameObject.SetActive(true);
                            GameObject.Find("BtnFire").GetComponent<tk2dButton>().enabled = true;
                            GameObject.Find("Indicators").transform.GetChild(1).gameObject.SetActive(true);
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
        gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        // Releasing outside the rectangle snaps the piece back to the position read in Start.
        gameObject.transform.localPosition = Pos;
        iTween.Resume(gameObject);
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
        if (ActionUpEvent != null)
            ActionUpEvent();

    }
   
}
