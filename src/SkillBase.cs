using UnityEngine;

/// <summary>
/// On a spawned skill object: the character that cast it.
/// </summary>
[System.Serializable]
public class SkillBase : MonoBehaviour
{
	[HideInInspector]
	public GameObject Owner;
}
