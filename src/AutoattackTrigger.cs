/*
 * While a non-Player collider stays inside this trigger and the player's ChaAttack has no target,
 * it points the top-down camera at any non-Blocker object that has a DmgManager. It hands Enemy or
 * SceneItem objects to both the camera controller and ChaAttack as the new target.
 */
using UnityEngine;

[System.Serializable]
public class AutoattackTrigger : MonoBehaviour
{
	private ChaTopdownController chatopdowncontroller;
	private ChaAttack chaattack;
	public GameObject player;
	public GameObject enemyPrefab;
	
	public virtual void Start()
	{
		// Requires a scene object named GameCameraTopDown and the player field assigned.
		chatopdowncontroller=GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController") as ChaTopdownController;
		chaattack=player.GetComponent("ChaAttack") as ChaAttack;
	}
	
	public virtual void Update(){}
	
	public virtual void OnTriggerStay( Collider hit)
	{
		if(hit.tag!="Player"){
			// Retargeting happens only when the attacker has no live target.
			if(!chaattack.enemyPrefab){
				// The second if has no braces, so it applies only when DmgManager is present.
				if(hit.collider.gameObject.GetComponent("DmgManager"))
				if(hit.collider.tag!="Blocker")
					chatopdowncontroller.objectFollowing=hit.collider.gameObject.transform;
				
				if(hit.collider.tag=="Enemy" || hit.collider.tag=="SceneItem"){
					enemyPrefab=hit.collider.gameObject;
					chatopdowncontroller.enemyPrefab=enemyPrefab;
					chaattack.enemyPrefab=enemyPrefab;
				}
				Debug.Log("AUTO attack");
			}
			
		}
		
	}
	
	
	public virtual void Main(){}
}
