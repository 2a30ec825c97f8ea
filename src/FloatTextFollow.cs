/*
 * Each frame, moves this object to the main camera's viewport position of toFollow, with x and y
 * running from 0 to 1 across the view.
 */
using UnityEngine;

[System.Serializable]
public class FloatTextFollow : MonoBehaviour
{
	public Transform toFollow;
	
	public virtual void Update()
	{
		transform.position=Camera.main.WorldToViewportPoint(toFollow.position);
	}
	
	public virtual void Main(){}
}
