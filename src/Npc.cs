/*
 * Serializable NPC record of quest text arrays, integer rewards and two dialogue sets.
 */
using UnityEngine;

[System.Serializable]
public class Npc {

	public string[] questSummary;
	public int[] NpcReward;
	public string[] NpcLog;
	public string[] NpcObjective;
	public Chat[] QuestDialogue;
	public Chat[] RewardDialogue;
}
