/*
 * On the hero's death, stops the top-down camera controller, then either hides the UI and calls
 * game over when the objective manager marks an infinity map, or shows the revive popup.
 */
using UnityEngine;

[System.Serializable]
public class ChaHeroDie : ChaDie
{
	public ChaHeroDie()
	{
	}

	public override void Start ()
	{
	}

	public override void OnDead ()
	{
		var interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;
		var cam = GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController") as ChaTopdownController;
		// Camera follow is disabled in both branches, before the outcome is chosen.
		cam.enabled = false;
		var objectivemanager = GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager") as ObjectiveManager;
		if (objectivemanager.infinityMap)
		{
			interfacemanager.hideUI();
			var game = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
			game.GameOverCalled();
		}
		else
			interfacemanager.RevivePopUp(true); 
	}
}
