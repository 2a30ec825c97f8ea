using UnityEngine;

/// <summary>
/// Start and Update are empty virtual hooks for subclasses.
/// </summary>
[System.Serializable]
public class ChaRadar : MonoBehaviour
{
	public virtual void  Start (){}
	
	public virtual void  Update (){}
}
