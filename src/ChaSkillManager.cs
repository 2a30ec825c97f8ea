/*
 * Casts the skill picked by indexSkill: if it is off cooldown and the character has enough SP, it
 * spawns the skill object facing forward, spends the mana and records the cast time, then calls
 * the base version, except when skillManage is null.
 */
using UnityEngine;

[System.Serializable]
public class ChaSkillManager : ChaSkillBase
{
	public int[] SkillIndex;
	public int[] SkillLevel;
	
	public override void  DeploySkill (){
	// Without skillManage nothing runs, not even the base call. The next check blocks a cast while
	// the last cast time plus the cooldown lies ahead: cast at 10 s with cooldown 3 blocks until
	// 13 s; a stored 0 lets it pass.
	if (skillManage == null)
		return;
	
	//if there is the skillnya..
	if(cooldownTemp.Length>0 && (cooldownTemp[SkillIndex[indexSkill]] > 0 &&
			Time.time < skillManage.GetCooldown(SkillIndex[indexSkill],SkillLevel[indexSkill])+cooldownTemp[SkillIndex[indexSkill]]))
	{}
	else
	if(SkillIndex.Length>0 && skillManage.Skills[SkillIndex[indexSkill]].SkillObject!=null)
	{
		if (character != null &&
			character.SP >= skillManage.GetManaCost(SkillIndex[indexSkill], SkillLevel[indexSkill]) )
		{
			var skillObj = Instantiate(skillManage.GetSkillObject(SkillIndex[indexSkill], SkillLevel[indexSkill]), transform.position, transform.rotation) as GameObject;
            // Owner is set only when the spawned object has a SkillBase.
            if(skillObj.GetComponent("SkillBase") as SkillBase) (skillObj.GetComponent("SkillBase") as SkillBase).Owner = gameObject;
			skillObj.transform.forward = transform.forward;
			character.SP -= skillManage.GetManaCost(SkillIndex[indexSkill], SkillLevel[indexSkill]);
			// The cast time is recorded only for a cast, so too little mana starts no cooldown.
			if(cooldownTemp.Length>0) cooldownTemp[SkillIndex[indexSkill]] = Time.time;
		}
	}
	base.DeploySkill();
}

}
