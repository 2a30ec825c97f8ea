using UnityEngine;

/// <summary>
/// On "GameCameraTopDown" in the town and the battle. The camera keeps its offset to the object it
/// follows (the Player unless another is set). Unless battleIntro holds the player back, a finger on
/// the screen walks the hero that way, a tap on an NPC opens its quest, and the hero attacks its
/// target when it is within weapon reach.
/// </summary>
[System.Serializable]
public class ChaTopdownController : MonoBehaviour
{
	[HideInInspector]
	public Transform objectFollowing;
	[HideInInspector]
	public GameObject enemyPrefab;
	[HideInInspector]
	public bool battleIntro;
	
	private GameObject player;
	private ChaSystem character;
	private CharacterStats characterstats;
	private Vector3 offset;
	
	public virtual void InitiateCamera()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		objectFollowing = player.transform;
		character = player.GetComponent("ChaSystem") as ChaSystem;
		characterstats = player.GetComponent("CharacterStats") as CharacterStats;
		offset = transform.position - player.transform.position;
	}
	
	public virtual void Update()
	{
		if(!player || battleIntro)
			return;
		
		var moveDirection = Vector3.zero;
		for(int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began && TapNpc(touch.position))
				continue;
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				// Screen up is forward as the camera faces.
				var screenDir = new Vector3(touch.position.x - Screen.width * 0.5f, 0, touch.position.y - Screen.height * 0.5f);
				moveDirection = Quaternion.Euler(0, transform.eulerAngles.y, 0) * screenDir.normalized;
			}
		}
		character.Move(moveDirection, 1);
		
		if(enemyPrefab && characterstats && Vector3.Distance(enemyPrefab.transform.position, player.transform.position) <= characterstats.PrimaryWeaponDistance)
		{
			player.transform.LookAt(new Vector3(enemyPrefab.transform.position.x, player.transform.position.y, enemyPrefab.transform.position.z));
			character.Attack();
		}
	}
	
	/// <summary>
	/// Follows once everything has moved this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		if(!player)
			return;
		if(!objectFollowing)
			objectFollowing = player.transform;
		transform.position = objectFollowing.position + offset;
	}
	
	/// <summary>
	/// Opens the quest of the NPC under the finger, if one is shown there.
	/// </summary>
	private bool TapNpc(Vector2 position)
	{
		if(!Camera.main)
			return false;
		Ray ray = Camera.main.ScreenPointToRay(position);
		RaycastHit hit;
		foreach(GameObject npc in GameObject.FindGameObjectsWithTag("NPC"))
		{
			QuestGiver questgiver = npc.GetComponent("QuestGiver") as QuestGiver;
			if(questgiver && npc.layer != 2 && npc.collider && npc.collider.enabled && npc.collider.Raycast(ray, out hit, 1000))
			{
				questgiver.DisplayQuest();
				return true;
			}
		}
		return false;
	}
}
