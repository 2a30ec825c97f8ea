/*
 * Base quest component: public quest data fields plus virtual hooks that do nothing here.
 * Initialize stores the given player object in Player.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class QuestBaseJS : MonoBehaviour {
	public bool isSuccess;
	
	public int questNumber;
	public int questCategory;
	public string questName;
	public string questDescription;
	public string finishText;
	public string questDisplay;
	
	public GameObject Player;
	public GameObject QuestText;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
	
	public virtual void Checking()
	{
	}
	
	public virtual void Info()
	{
	}

	public virtual void Abandoned()
	{
	}
	
	public virtual void ActionMessage(string message)
	{
	}
	
	public virtual void Rewarded()
	{
	}
	
	public virtual void Initialize(GameObject player)
	{
		Player = player;
	}
	
	public virtual void Main()
	{
	}
}
namespace Assets.Scripts { }
