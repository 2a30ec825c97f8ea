using UnityEngine;

/// <summary>
/// Holds the character's attack target. AiChaController points it at the Player; on the hero
/// AutoattackTrigger points it at the enemy in reach. ChaSystem.Attack hits it.
/// </summary>
[System.Serializable]
public class ChaAttack : MonoBehaviour
{
	[HideInInspector]
	public GameObject enemyPrefab;
}
