/*
 * Trigger volume for a special attack, set up by SuperAttack. It stays disabled until
 * AnimateCollider switches it on for a timed window. During that window it can pulse its X/Z scale
 * or spin, and afterwards it deactivates parentPrefab. Any non-Player object with CharacterStats
 * that enters can take damage, be stunned and get a hit effect.
 */
using UnityEngine;
using System.Collections;

public class SuperAttackCollider : MonoBehaviour {
	
	private CharacterStats characterstatus;
	
	private AiChaController aichacontroller;
	private ChaMotor chamotor;
	
	public bool enableRotate;
	public bool enableScale;
	public float scaleSpeed=0.1f;
	public GameObject parentPrefab;

	
	[HideInInspector]
	public bool gotStunEnemy;
	[HideInInspector]
	public bool gotDamage;
	[HideInInspector]
	public GameObject enemyGetHitFX;
	[HideInInspector]
	public int damage;
	[HideInInspector]
	public float stunDuration;
	
	private bool shrinkUp;
	private bool shrinkDown;
	private bool rotateRight;
	
	void Awake(){
		// Keeps the trigger off so nothing is hit before AnimateCollider runs.
		gameObject.collider.enabled=false;
		if(enableScale){
			// Scale changes per frame, so 0.1 becomes 0.01 per frame. Starting at X/Z 0 keeps the
			// volume flat until it grows.
			scaleSpeed = scaleSpeed*0.1f;
			shrinkUp = true;
			transform.localScale = new Vector3(0,1,0);
		}
			
		if(enableRotate)
			transform.localScale = new Vector3(1,1,1);
		
		
   }
	
	// Update is called once per frame
	void Update () {
		
		if(enableScale){
			if(shrinkUp){
				// In effect this grows while x is below 1.1, and it turns to shrinking once x
				// passes 1.
				if(transform.localScale.x < 0.1f || transform.localScale.x < 1.1f){
					var scale = transform.localScale;	scale.x += scaleSpeed;	scale.z += scaleSpeed;	transform.localScale = scale;
				}
					
				if(transform.localScale.x > 1){
					shrinkUp = false;
					shrinkDown = true;
				}
			}
		
			if(shrinkDown){
				
				// Shrinks until x drops below 0.1, then grows again, so the volume pulses between
				// about 0.1 and 1.
				if(transform.localScale.x > 1.1f || transform.localScale.x > 0.1f){
					var scale = transform.localScale;	scale.x -= scaleSpeed;	scale.z -= scaleSpeed;	transform.localScale = scale;
				}
					
				
				if(transform.localScale.x < 0.1f){
					shrinkUp = true;
					shrinkDown = false;
				}
			}
			
		}
		
		
		if(rotateRight)
			transform.Rotate(0,-1*scaleSpeed,0);
		
	}
	
	
	
	
	
	
	
	
	
	
	public IEnumerator AnimateCollider(int durationOfDetection){
		gameObject.collider.enabled=true;
		if(enableScale)
			shrinkUp = true;
		
		if(enableRotate)
			rotateRight = true;
		
		
		yield return new WaitForSeconds(durationOfDetection);
		if(enableRotate){
			rotateRight = false;
			transform.localScale = new Vector3(1,1,1);
		}
		if(enableScale){
			shrinkUp = false;
			shrinkDown = false;
			transform.localScale = new Vector3(0,1,0);
		}
		// Deactivating the parent ends Update and further trigger checks for the whole attack
		// object.
		parentPrefab.SetActive(false);
	}
	

	
	void OnTriggerEnter(Collider other) {
		// Non-Player objects without CharacterStats are skipped; with stun on, a hit target also
		// needs AiChaController and ChaMotor.
		if(other.tag != "Player"){
			characterstatus = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
			if(characterstatus){
				if(gotDamage){
					characterstatus.HitBySuper(damage);
					Debug.Log("TRIGGer HIT");
				}
				
				if(gotStunEnemy){
					aichacontroller = other.gameObject.GetComponent("AiChaController") as AiChaController;
					chamotor = other.gameObject.GetComponent("ChaMotor") as ChaMotor;
					aichacontroller.StopAttack(stunDuration);
					chamotor.StopMovement(stunDuration);
				}
				
				if(enemyGetHitFX != null){
					other.gameObject.layer=8;
					enemyGetHitFX.transform.position = other.gameObject.transform.position;
					GameObject fx = Instantiate(enemyGetHitFX) as GameObject;
					Destroy(fx,2);
				}
					
			}
		}
	}
	
	
	
	
}
