/*
 * Empty MonoBehaviour component with no fields and only an empty Main.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class ItemsPickUp : MonoBehaviour {
	public virtual void Main() {
	}
}
