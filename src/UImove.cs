using UnityEngine;

/// <summary>
/// On the InterfaceManager object: moves the battle HUD's upper and lower groups off screen and back
/// around pop-ups. Positions are screen units, so one unit takes a group fully out of view.
/// </summary>
[System.Serializable]
public class UImove : MonoBehaviour
{
	public GameObject upperUI;
	public GameObject lowerUI;
	public float offScreen = 1;
	private Vector3 upperHome;
	private Vector3 lowerHome;
	
	public virtual void Start()
	{
		upperHome = upperUI.transform.position;
		lowerHome = lowerUI.transform.position;
	}
	
	public virtual void DownUiDown()
	{
		lowerUI.transform.position = lowerHome - Vector3.up * offScreen;
	}
	
	public virtual void DownUiUp()
	{
		lowerUI.transform.position = lowerHome;
	}
	
	public virtual void UpUiUp()
	{
		upperUI.transform.position = upperHome + Vector3.up * offScreen;
	}
	
	public virtual void UpUiDown()
	{
		upperUI.transform.position = upperHome;
	}
}
