/*
 * Runs the yes and no buttons of the stat-reset confirmation pop-up. A touch that begins on the
 * button, or a mouse press, starts TransitionScene. Yes restores default stats from StoreData,
 * grants points by level, makes this the new baseline, spends one reset potion and saves. Both
 * buttons then hide the pop-up.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonReset : MonoBehaviour
{
	
		private StatDetail statDetail;
		private StoreData storeData;
		
	public GameObject parentPopUp;
	public Texture[]  activatebutton;
	
	public bool enableYes;
	public bool enableNo;

// Use this for initialization
public void Start ()
{
	// Both components are found by object name, so objects named StatDetail and XmlStorage must
	// exist when Start runs.
	statDetail = GameObject.Find("StatDetail").GetComponent("StatDetail") as StatDetail;
	storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
	var textreset = GameObject.Find("Text_Reset");
	textreset.guiText.text = "Are you sure? \nBeware that this action is not reversable!";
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
	if(enableYes)
	{
		// Shows texture 0 for 0.1 seconds, then texture 1 for 0.25 seconds before acting, so
		// activatebutton needs at least two entries.
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.25f);
		statDetail.stats[0]= storeData.default_hpRegen;
		statDetail.stats[1]= storeData.default_mpRegen;
		statDetail.stats[2] = storeData.default_baseDmg;
		statDetail.stats[3] = storeData.default_baseCrit;
		// Points come from level alone: level 3 gives 15.
		StatDetail.statPoint = storeData.playerLvl*5;
		// Copying into oriStat makes the defaults the floor for Minus and the state that Cancel in
		// ButtonStat restores.
		for(var i=0; i<statDetail.numberOfStats; i++)
		{
			statDetail.oriStat[i] = statDetail.stats[i];
			Debug.Log("Stat Shop : "+statDetail.oriStat[i]+"\n");
		}
		statDetail.oriStatPoint = StatDetail.statPoint;

		// The potion count is kept on the ButtonStat of the object named buttonreset. It is copied
		// into storeData before saveStat calls storeData.Save().
		var potleft=GameObject.Find("buttonreset").GetComponent("ButtonStat") as ButtonStat;
		potleft.resetPot--;
		storeData.pot_reset=potleft.resetPot;

		statDetail.saveStat();
		parentPopUp.SetActive(false);
	}
	else if(enableNo)
	{
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.25f);
		parentPopUp.SetActive(false);
	}
}

}
