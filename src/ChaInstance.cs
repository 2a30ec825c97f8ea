/*
 * Component whose virtual Start and Update hooks have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class ChaInstance : MonoBehaviour
{
	public virtual void  Start (){}
	
	public virtual void  Update (){}
}
