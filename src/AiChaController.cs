/*
 * Drives an AI character each frame. It tracks the Player-tagged object and picks the nearest
 * object with one of the TargetTag tags. It turns toward that target, walks in while inside
 * DistanceMoveTo and attacks through ChaSystem inside DistanceAttack. A random mode re-rolled
 * every few frames makes it attack only part of the time unless BrutalMode is set. StopAttack and
 * StopForSuper zero both ranges and start a timer, and Update restores the ranges saved in Start
 * when the timer runs out.
 */
using UnityEngine;

[System.Serializable]
public class AiChaController : MonoBehaviour
{
	private ChaSystem character;
	private ChaAttack chaattack;
	[HideInInspector]
	public GameObject ObjectTarget;
	private float defaultDistanceAttack;
	private float defaultDistanceMoveTo;
	private bool Standstill;
	private bool isDead;
	private bool CompleteStop;
	/// <summary>
	/// Frames left before aiState is re-rolled, counted per Update call rather than in seconds.
	/// </summary>
	private int aiTime;
	private int aiState;
	/// <summary>
	/// Seconds left on the current stop.
	/// </summary>
	private float timer;
	public string[] TargetTag=new string[]{"Player"};
	public float DistanceAttack=2;
	public float DistanceMoveTo=5;
	public float TurnSpeed=10.0f;
	public string PoseStun="idle";
	public GameObject FxStun;
	[HideInInspector]
	public bool BrutalMode;
	
	public virtual void Start()
	{
		character=gameObject.GetComponent("ChaSystem") as ChaSystem;
		chaattack=gameObject.GetComponent("ChaAttack") as ChaAttack;
		chaattack.enemyPrefab=GameObject.FindGameObjectWithTag("Player");
		// These copies are what Update restores after a Stop call; a Stop call before Start would
		// capture zero here.
		defaultDistanceAttack=DistanceAttack;
		defaultDistanceMoveTo=DistanceMoveTo;
	}
	
	public virtual void Update()
	{
		if(!Standstill){
			var moveDirection=Vector3.zero;
			// When the player's CharacterStats reports death, the target is dropped so the scan
			// below can choose another tagged object.
			if(GameObject.FindGameObjectWithTag("Player")!=null){
				var charstatus=GameObject.FindGameObjectWithTag("Player").GetComponent("CharacterStats") as CharacterStats;
				if(!charstatus.chadeath)
					chaattack.enemyPrefab=GameObject.FindGameObjectWithTag("Player");
				else
					ObjectTarget=null;
			}
			if(aiTime<=0){
				// Integer Random.Range excludes its maximum, so aiState is 0 (attack) or 1 (hold),
				// lasting 10 to 99 frames.
				aiState=Random.Range(0,2);
				aiTime=Random.Range(10,100);
			}else{
				aiTime--;
			}
			if(ObjectTarget){
				var dist=Vector3.Distance(ObjectTarget.transform.position,gameObject.transform.position);
				var targetRotation=Quaternion.LookRotation(ObjectTarget.transform.position-transform.position);
				// With x and z zeroed, only a turn about the vertical axis remains once Lerp
				// normalizes the result.
				targetRotation.x=0;
				targetRotation.z=0;
				// Fraction of the turn done this frame, e.g. 10 × 0.02 s = 0.2.
				var speedRot=TurnSpeed*Time.deltaTime;
				if(dist<=DistanceAttack){
					transform.rotation=Quaternion.Lerp(transform.rotation,targetRotation,speedRot);
					if(aiState==0||BrutalMode){
						character.Attack();
						// Values 81–99 pass, a 19% chance per attacking frame.
						if(Random.Range(0,100)>80){
							ChaSkillBase skillbase=gameObject.GetComponent("ChaSkillBase") as ChaSkillBase;
							if(skillbase){
								skillbase.DeployWithAttacking();
							}
						}
					}
				}else if(dist>DistanceAttack && dist<=DistanceMoveTo){
					transform.rotation=Quaternion.Lerp(transform.rotation,targetRotation,speedRot);
					moveDirection=transform.forward;
				}else{
					ObjectTarget=null;
				}
			}else{
				// distFind restarts for every tag, so with several tags the nearest object of the
				// last tag that has any matches wins.
				for(int i=0;i<TargetTag.Length;i++){
					GameObject[] objFind=GameObject.FindGameObjectsWithTag(TargetTag[i]);
					var distFind=float.MaxValue;
					for(int x=0;x<objFind.Length;x++){
						var distCalc=Vector3.Distance(objFind[x].gameObject.transform.position,gameObject.transform.position);
						if(distCalc<=distFind){
							distFind=distCalc;
							ObjectTarget=objFind[x].gameObject;
						}
					}
				}
			}
			// A zero vector stays zero, so the character stands still unless approaching.
			moveDirection.Normalize();
			
			character.Move(moveDirection,1);
		}
		
		// Once isDead is set, this block stops running and the zeroed ranges are never restored.
		if(!isDead){
			timer-=Time.deltaTime;
			if(timer<=0.0f){
				Standstill=false;
				CompleteStop=false;
				timer=0.0f;
				DistanceAttack=defaultDistanceAttack;
				DistanceMoveTo=defaultDistanceMoveTo;
			}else if(!CompleteStop){
				if(!gameObject.animation.Play(PoseStun)){
					gameObject.animation.Play(PoseStun);
					Debug.Log("Playing Stun");
				}
			}
		}
	}
	
	/// <summary>
	/// Standstill skips the whole movement block until the timer clears it. FxStun spawns 2 units
	/// above, follows the character and is destroyed when the stun ends.
	/// </summary>
	public virtual void StopAttack(float stopduration)
	{
		Standstill=true;
		gameObject.animation.Play(PoseStun);
		DistanceAttack=0.0f;
		DistanceMoveTo=0.0f;
		timer=stopduration;
		if(FxStun){
			GameObject tempFx=(GameObject)Instantiate(FxStun, new Vector3(transform.position.x, transform.position.y+2, transform.position.z), Quaternion.identity);
			tempFx.transform.parent=gameObject.transform;
			Destroy(tempFx,timer);
		}
		Debug.Log("Movement freeze attack ended");
	}
	
	/// <summary>
	/// CompleteStop keeps Update from forcing the stun pose.
	/// </summary>
	public virtual void StopForSuper(float stopduration)
	{
		Standstill=true;
		CompleteStop=true;
		DistanceAttack=0;
		DistanceMoveTo=0;
		timer=stopduration;
	}
	
	/// <summary>
	/// Standstill is not set, so the movement block keeps running but drops any target beyond zero
	/// distance.
	/// </summary>
	public virtual void StopMovementWhenDie()
	{
		isDead=true;
		DistanceAttack=0;
		DistanceMoveTo=0;
	}
	
	public virtual void Main(){}
}
