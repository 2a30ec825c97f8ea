/*
 * Handles every stat-shop button, and the enable flags pick the action in the order Minus,
 * Confirm, Cancel, Back, Add, Reset. Add and Minus move one point between the static
 * StatDetail.statPoint pool and stats[statID]. Confirm saves through StatDetail.saveStat, and
 * Cancel restores the saved baseline. Update redraws the stats every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonStat : MonoBehaviour
{
	
		private StatDetail statDetail;
		private StoreData storeData;
		private int[] oriStat;
		
	public GameObject popUpConfirm;
	public GameObject popUpNoPot;
	public string backStage;
	public Texture[]  activatebutton;
	/// <summary>
	/// Loaded from storeData.pot_reset in Start. ButtonReset decrements it after a reset.
	/// </summary>
	public int  resetPot;
	
	/// <summary>
	/// Indexes stats and oriStat, so it must be below numberOfStats.
	/// </summary>
	public int  statID;
	
	public bool enableAdd;
	public bool enableMinus;
	public bool enableConfirm;
	public bool enableCancel;
	public bool enableBack;
	public bool enableReset;

// Use this for initialization
public void Start ()
{
	statDetail = GameObject.Find("StatDetail").GetComponent("StatDetail") as StatDetail;
	storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
	resetPot = storeData.pot_reset;
}

// Update is called once per frame
public void Update ()
{
	if(gameObject.guiTexture.enabled == true && Input.touchCount > 0)
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && gameObject.guiTexture.HitTest(touch.position))
			 StartCoroutine(TransitionScene());	
		}
	}
	statDetail.displayStatus();
}

public void OnMouseDown()
{
	StartCoroutine(TransitionScene());	
}

public IEnumerator TransitionScene()
{
	// Minus only takes back points spent since the last save, so a stat never drops below its baseline.
	if(enableMinus)
	{
		if(statDetail.stats[statID]>statDetail.oriStat[statID])
		{
		// With stat 5, baseline 3 and 2 points left, one press gives stat 4 and 3 points.
		statDetail.stats[statID]--;
		StatDetail.statPoint++;
		}
	}
	else if(enableConfirm)
	{
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.25f);
		statDetail.saveStat();
		popUpConfirm.SetActive(true);
	}
	else if(enableCancel)
	{
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.25f);
		// Restores stats and points to what was last saved, undoing every Add and Minus since
		// then.
		for(var i=0; i<statDetail.numberOfStats; i++)
		statDetail.stats[i]=statDetail.oriStat[i];
		StatDetail.statPoint = statDetail.oriStatPoint;
	}
	else if(enableBack)
	{
		// Loads the scene named backStage at once, without the button flash.
		Application.LoadLevel(backStage);
	}
	else if(enableAdd)
	{
		// Add needs a free point. With 0 points left the press does nothing.
		if(StatDetail.statPoint>0)
		{
		statDetail.stats[statID]++;
		StatDetail.statPoint--;
		}
	}
	else if(enableReset)
	{
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.25f);
		// With potions left it opens the confirmation handled by ButtonReset. Otherwise it opens
		// the no-potion pop-up.
		if(resetPot>0)
		popUpConfirm.SetActive(true);
		else popUpNoPot.SetActive(true);
	}
}

}
