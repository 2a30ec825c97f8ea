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
	
	/// <summary>
	/// The AI's cast: one of the character's skills, picked at random.
	/// </summary>
	public virtual void DeployWithAttacking()
	{
		var manager = this as ChaSkillManager;
		if (manager) indexSkill = Random.Range(0, manager.SkillIndex.Length);
		DeploySkill();
	}
}
