/*
 * Empty MonoBehaviour component whose only member is an empty Main.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class PlayerQuestManagerJS : MonoBehaviour {
	public virtual void Main() {
	}
}
