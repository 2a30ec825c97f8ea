/*
 * Holds a serialized array of QuestBaseJS entries; its Start and Update overrides do nothing.
 */
using UnityEngine;

[System.Serializable]
public class AllQuestManager : QuestBaseJS
{
	public QuestBaseJS[] quest;
	
	

public override void Start ()
{}

public override void Update ()
{}}
