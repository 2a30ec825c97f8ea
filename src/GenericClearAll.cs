/*
 * Spins its object about the vertical axis every frame and, when an object tagged Enemy enters its
 * trigger, starts that object's CharacterStats end-game coroutine if it has one.
 */
using UnityEngine;
using System;

[Serializable]
public class GenericClearAll : MonoBehaviour
{	
	private CharacterStats characterstatus;
	
	// Use this for initialization
	public void Start ()
    {
		
	}
	
	// Update is called once per frame
	public void Update ()
    {
        transform.Rotate(0, 5, 0);
	}
	
	public void OnTriggerEnter(Collider other)
    {
	    if(other.tag == "Enemy")
	    {
	        characterstatus = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
	        if(characterstatus)
	            StartCoroutine(characterstatus.EndGameDead());
	    }
	}
	
}
