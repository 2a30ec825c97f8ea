/*
 * Debug buttons that damage or revive the object named Saladin through its CharacterStats
 * component.
 */
using UnityEngine;

public class TestRotation : MonoBehaviour {
	
	public GameObject rotobject;
	
	public int hitvalue = 30;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(20,40,60,20),"Die"))
		{
			CharacterStats Saladin = GameObject.Find("Saladin").GetComponent("CharacterStats") as CharacterStats;
			
			// Deals hitvalue (30 by default) with a zero vector and this object passed as the
			// source.
			Saladin.ApplayDamage(hitvalue,new Vector3(0,0,0), this.gameObject);
		}
		
		
		if(GUI.Button(new Rect(20,70,60,20),"Revive"))
		{
			CharacterStats Saladin = GameObject.Find("Saladin").GetComponent("CharacterStats") as CharacterStats;
			
			// The coroutine runs under this component's StartCoroutine, so it stops if this object
			// is disabled or destroyed.
			StartCoroutine(Saladin.RevivePlayer());
		}
	}
	
}
