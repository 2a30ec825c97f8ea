/*
 * Serializable holder for an array of dialogue lines, one string per entry.
 */
using UnityEngine;

[System.Serializable]
public class Chat{
	
	public string[] dialogue;
}
