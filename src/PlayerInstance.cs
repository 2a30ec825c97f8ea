/*
 * Empty MonoBehaviour; Unity calls its Start and Update hooks, which do nothing.
 */
using UnityEngine;

[System.Serializable]
public class PlayerInstance : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
