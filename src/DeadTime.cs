/*
 * Destroys its own game object deadTime seconds after Awake runs.
 */
using UnityEngine;

[System.Serializable]
public class DeadTime : MonoBehaviour {

	#region Particle Effect

	public float deadTime;
	// Use this for initialization 
	public DeadTime()
	{
	}

	public void Awake()
	{
		Destroy(gameObject, deadTime);
	}
		
	#endregion
}
