/*
 * Holds only an inspector text field; Start and Update are empty.
 */
using UnityEngine;

public class ImportantNotes : MonoBehaviour {
	public string IMPORTANT;
	public void Start () {
	}
	public void Update () {
	}
}
