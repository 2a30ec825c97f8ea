/*
 * Turns a touch that begins on its GUI texture, or a mouse click, into a short press animation
 * that swaps the texture to the first and then the second entry of activatebutton.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class ObjectiveButton : MonoBehaviour
{
	//External Script
	private StoreData storeData;
    private ObjectiveManager objectivemanager;
	
	public Texture[] activatebutton;
	public bool enableYes;
	
	// Use this for initialization
	public void Start ()
    {	
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		objectivemanager = GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager") as ObjectiveManager;
	}
	
	// Update is called once per frame
	public void Update ()
    {
	      // Each touch that begins inside the texture starts its own coroutine, so two fingers
	      // landing in the same frame run the animation twice in parallel.
	      if(guiTexture.enabled == true && Input.touchCount > 0)
          {
              for (var i = 0; i < Input.touchCount; ++i)
              {
                  Touch touch = Input.GetTouch(i);
                  if (touch.phase == TouchPhase.Began)
                  {
                    if(guiTexture.HitTest(touch.position))
                    {
                        StartCoroutine(TransitionScene());  
                    }
                  }
              }
          }
	}
	
    public void OnMouseDown()
    {
        StartCoroutine(TransitionScene());
    }
    
	public IEnumerator TransitionScene()
    {
	    // activatebutton needs at least two textures: index 0 is shown for 0.1 s, and index 1 then
	    // stays until the next press.
	    gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(0.25f);
	}
	
}
