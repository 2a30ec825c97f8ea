/*
 * Base death handler with empty virtual hooks for subclasses to override.
 */
using UnityEngine;

[System.Serializable]
public class ChaDie : MonoBehaviour
{

	public virtual void OnDead()
	{

	}
	
	public virtual void Start()
	{

	}

}
