using UnityEngine;

/// <summary>
/// Base of a character's skill casting. ChaSkillManager overrides DeploySkill with the cast; the AI
/// calls DeployWithAttacking while it attacks.
/// </summary>
[System.Serializable]
public class ChaSkillBase : MonoBehaviour
{
	public SkillManager skillManage;
	[HideInInspector]
	public float[] cooldownTemp;
	[HideInInspector]
	public int indexSkill;
	[HideInInspector]
	public CharacterStats character;
	
	/// <summary>
	/// One cast time per skill of skillManage; none without one.
	/// </summary>
	public virtual void Start()
	{
		character = GetComponent("CharacterStats") as CharacterStats;
		cooldownTemp = new float[skillManage ? skillManage.Skills.Length : 0];
	}
	
	/// <summary>
	/// The base has no skill of its own to cast.
	/// </summary>
	public virtual void DeploySkill()
	{
	}
	
	public virtual void DeployWithAttacking()
	{
		DeploySkill();
	}
}
