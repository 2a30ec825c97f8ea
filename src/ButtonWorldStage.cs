/*
 * Stage button on a map screen. A press plays pushsound, switches between the two images and then
 * either loads the scene named pagename after one second or hides the stage pop-ups. A pop-out
 * button also opens the pop-up matching Stagelevel. isClick blocks a second press while the
 * coroutine runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonWorldStage : MonoBehaviour
{
 	
 
 public int Stagelevel;
 public GameObject[] GameStagePopUp;
 
 public Texture[] activatebutton;
 public AudioClip pushsound;
 
 
 
 public bool isClick; //for clicking animation
 
 public string pagename;
 public bool confirmbutton;
 public bool StagePopOut_button;
 
 private int i;
 private int j;
 
 public void Start ()
 {
 

 }
 

 
 public void Update()
 {

  	if (guiTexture.enabled==true && Input.touchCount > 0) //detection to apply stage button
   {

    for (var i = 0; i < Input.touchCount; i++) {
     var touch = Input.GetTouch(i);
     	if ((touch.phase == TouchPhase.Began) && guiTexture.HitTest(touch.position) && isClick==false) 
      		{
      		StartCoroutine(StageClick());
      		}
    }
   }
   

}

 void OnMouseDown()
 {
 
  if(isClick==false)
  	{
  	StartCoroutine(StageClick());
  	}
 }

public IEnumerator StageClick ()
{
 	isClick = true;
 	AudioSource.PlayClipAtPoint(pushsound, transform.position);
 	guiTexture.texture = activatebutton[0];
  	yield return new WaitForSeconds(0.1f);
  	guiTexture.texture = activatebutton[1];
  	
if (confirmbutton)
{
	yield return new WaitForSeconds(1);
	Application.LoadLevel(pagename);
}

if(!confirmbutton)
DisableGameStage();
	
// Stagelevel 1 to 7 opens GameStagePopUp[Stagelevel-1] after hiding all pop-ups; other values open
// nothing.
if(StagePopOut_button)
{
  			if(Stagelevel==1)
  			 {
  			 DisableGameStage();
  			 GameStagePopUp[0].SetActive(true);
  			 }
  			else if (Stagelevel==2)
  			{
  			DisableGameStage();
  			GameStagePopUp[1].SetActive(true);
  			}
  			else if (Stagelevel==3)
  			{
  			DisableGameStage();
  			GameStagePopUp[2].SetActive(true);
  			}
  			else if (Stagelevel==4)
  			{
  			DisableGameStage();
  			GameStagePopUp[3].SetActive(true);
  			}
  			else if (Stagelevel==5)
  			{
  			DisableGameStage();
  			GameStagePopUp[4].SetActive(true);
  			}
  			else if (Stagelevel==6)
  			{
  			DisableGameStage();
  			GameStagePopUp[5].SetActive(true);
  			}
  			else if (Stagelevel==7)
  			{
  			DisableGameStage();
  			GameStagePopUp[6].SetActive(true);
  			}
  			
 }
 isClick = false;
}

 /// <summary>
 /// Deactivating the object stops a running StageClick before it clears isClick, so isClick is
 /// cleared here to keep the button usable.
 /// </summary>
 void OnDisable()
 {
  isClick = false;
 }
 
/// <summary>
/// Walks a fixed seven entries, so GameStagePopUp needs at least seven elements.
/// </summary>
public void DisableGameStage()
{
for (i=0; i<7;i++)
	{
		if(GameStagePopUp[i].activeInHierarchy)
			GameStagePopUp[i].SetActive(false);
	}
}
}
