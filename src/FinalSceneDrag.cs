/*
 * Drag-and-drop for a single piece that finishes the scene when it is dropped into a fixed
 * rectangle. Start records the home position and sorting order, a press lifts the sprite, each
 * drag frame moves it and tests the rectangle, and release snaps it back. A hit removes the drag,
 * effect and collider components, hides the piece, pans the camera to x 4.55 and raises
 * FinalScene.next.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class FinalSceneDrag : MonoBehaviour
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
        // The grab offset keeps the clicked point under the cursor for the whole drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(true);
        iTween.Pause(gameObject);

        if (ActionDownEvent != null)
            ActionDownEvent();
    }
    void OnEnableFalse()
    {
        gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;
        Destroy(gameObject.GetComponent<FinalSceneDrag>());
        Destroy(gameObject.GetComponent<ScaleBtnEffect>());
        Destroy(gameObject.GetComponent<BoxCollider>());
        gameObject.SetActive(false);
        
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
      
        // Bounds are strict and tested while dragging, so the drop counts the moment the position
        // is inside x -6.55 to -4.5 and y -0.99 to 1.09, without waiting for release.
        if (gameObject.transform.position.x > -6.55f)
        {
            if (gameObject.transform.position.y > -0.99f)
            {
                if (gameObject.transform.position.x < -4.5f)
                {
                    if (gameObject.transform.position.y < 1.09f)
                    {
                        OnEnableFalse();
                        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
                        GameObject.Find("Truck").transform.GetChild(0).gameObject.SetActive(false);
                        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.55f, "speed", 3f , "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

                        GameObject.Find("TruckSound").GetComponent<AudioSource>().Play();
                        // FinalScene.Update sees this flag when it next runs and clears it, so
                        // setting it once gives one NextBtn slide.
                        FinalScene.next = true;

                     
                            
                        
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
        // A missed drop returns the sprite to the local position recorded in Start.
        gameObject.transform.localPosition = Pos;
        iTween.Resume(gameObject);
        GameObject.Find("Indicators").transform.GetChild(0).gameObject.SetActive(false);
        if (ActionUpEvent != null)
            ActionUpEvent();

    }
   
}
