using UnityEngine;

/// <summary>
/// The skills characters can cast: each skill's prefab, and its cooldown and mana cost per level.
/// </summary>
[System.Serializable]
public class SkillManager : MonoBehaviour
{
	public Skill[] Skills;
	
	public virtual float GetCooldown(int index, int level)
	{
		return Skills[index].Cooldown[level];
	}
	
	public virtual int GetManaCost(int index, int level)
	{
		return Skills[index].ManaCost[level];
	}
	
	public virtual GameObject GetSkillObject(int index, int level)
	{
		return Skills[index].SkillObject;
	}
}

[System.Serializable]
public class Skill
{
	public GameObject SkillObject;
	public float[] Cooldown;
	public int[] ManaCost;
}
