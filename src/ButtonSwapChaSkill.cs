/*
 * Character slot button. A touch or mouse press plays a click and flashes the pressed image. After
 * a short pause it moves the indicator onto this button and passes the slot to
 * BattlePrepareManager and PrepareSceneFX. LockChaBttn turns it into a locked button whose presses
 * do nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonSwapChaSkill : MonoBehaviour
{
 	
 public Texture[] activatebutton;
 
 private BattlePrepareManager battlepreparemanager;
 
 private SoundManager soundmanager;
 
 private PrepareSceneFX preparescenefx;
  
 public int slot; //for slot purpose
 
 public GameObject indicator;
 
 public bool lockIfNull;
 public Texture lockTexture;
 
 public void Start ()
 {

 battlepreparemanager=GameObject.Find("BattlePrepareManager").GetComponent("BattlePrepareManager") as BattlePrepareManager;
 
 soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
 
 preparescenefx=GameObject.Find("CameraFX").GetComponent("PrepareSceneFX") as PrepareSceneFX;
		
 }
 
 

 
 public void Update()
 {

  	if (guiTexture.enabled==true && Input.touchCount > 0) //detection to apply skill button
   {
    // There is no press guard, so each touch that begins on the button starts its own
    // TransitionScene.
    for (var i = 0; i < Input.touchCount; i++) {
     var touch = Input.GetTouch(i);
     	if ((touch.phase == TouchPhase.Began) && guiTexture.HitTest(touch.position) ) 
      		{
      		StartCoroutine(TransitionScene());
      		}
    }
   }
   
}

 
 void OnMouseDown()
 {
 StartCoroutine(TransitionScene());

 }
 
public IEnumerator TransitionScene()
{
	if(lockIfNull==false)
	{
 	soundmanager.ClickNextSfx();
 	guiTexture.texture = activatebutton[1];
  	yield return new WaitForSeconds(0.1f);
  	guiTexture.texture = activatebutton[0];
  	// The selection is applied 0.35 seconds after the press in total.
  	yield return new WaitForSeconds(0.25f);

  	if(indicator)
  		indicator.transform.position = gameObject.transform.position;
  		
	StartCoroutine(battlepreparemanager.HideOtherCha(slot));

 	preparescenefx.ChaSelectSpot(slot);
	}

}	


/// <summary>
/// Sets both images to the lock texture and sets lockIfNull, after which TransitionScene skips all
/// of its steps.
/// </summary>
public void LockChaBttn()
{
    guiTexture.texture = lockTexture;
 	activatebutton[0]=lockTexture;
 	activatebutton[1]=lockTexture;
 	lockIfNull=true;
 	Debug.Log("chalock bttn checked");
}
 
}
