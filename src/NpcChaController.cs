/*
 * Each physics step, tells the object's ChaSystem, found once in Start, to move with a zero
 * direction and a factor of 1.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class NpcChaController : MonoBehaviour {
	private ChaSystem character;

	public virtual void Start()
	{
		character = gameObject.GetComponent("ChaSystem") as ChaSystem;
	}

	public virtual void FixedUpdate()
	{
		character.Move(Vector3.zero, 1.0f);
	}
	
	public virtual void Main()
	{
	}
}
