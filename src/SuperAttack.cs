/*
 * Builds and runs one special attack for a given slot. Awake looks up the shared storage, data
 * reader, game manager and camera objects by name. It then works out this attack's level, damage
 * and display text from the slot and superID. Start copies the damage, stun and hit-effect
 * settings into the SuperAttackCollider on colliderSuper. ActivatePower plays the attack as a
 * timed sequence of effects and waits, and turns the collider on for the detection window. At the
 * end it clears ButtonSkill.worldLock, and for slot 1 it unhides the player.
 */
using UnityEngine;
using System.Collections;

public class SuperAttack : MonoBehaviour {
	
	private GameObject player;
	private CharacterStats characterstatus;
	private FloatText floattext;
	
	private StoreData storedata;
	private AllData alldata;
	private GameControl gamecontrol;
	private OrbitCamObj orbitcamobj;
	
	private SuperAttackCollider superattackcollider;
	/// <summary>
	/// Set for the whole ActivatePower sequence, so a second call made while it runs does nothing.
	/// </summary>
	private bool powerActivated=false;
	
	public GameObject colliderSuper;
	
	public bool gotDamage;
	public bool gotDamageOverTime;
	public bool gotInvincible;
	public bool gotStunEnemy;
	public bool gotSlowEnemy;
	public float stunDuration=5;
	
	public bool gotAnimation=false;
	public GameObject animateObj;
	
	public GameObject textFX;
	public GameObject startFX;
	public GameObject particleFX;
	public GameObject hitFX;
	public GameObject vanishFX;
	public GameObject enemyGetHitFX;
	
	public string textToShow;
	
	public int forSlot;
	public int superID;
	public int damage = 10;
	public int superLevel = 10;
	
	public int mpUsage = 2;
	
	public float delayStartTime=1;
	public float delayParticleTime=1;
	public float detectionDelayTime=0.5f;
	public float durationOfDetection=2;
	public float whenHitFxOutTime = 0.4f;
	public float hitFXoffset = 0;
	public AnimationClip attackanimation;
	
	
	public bool gotShakeCamera=true;
	public float shakeDelay=0.5f;
	public float shakeDuration=2;
	public int shakeStrenght1to3=1;

	
	public Texture[] skillImage; //for phone only

	void Awake(){
		
		// All four lookups need objects with these exact names in the scene, and they resolve in
		// Awake so that Start can use them.
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData; 
		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData; 
		gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
		if(colliderSuper) superattackcollider = colliderSuper.GetComponent("SuperAttackCollider") as SuperAttackCollider;
		orbitcamobj = GameObject.Find("GameCameraTopDown").GetComponent("OrbitCamObj") as OrbitCamObj; 
			
		// Slot 1 multiplies the table damage by the level, so a base of 20 at level 3 gives 60.
		// Slots 2 to 4 add level times the inspector damage, so 20 + 3*10 gives 50. superID starts
		// at 1 because it is used as superID-1, and any other forSlot keeps the inspector values.
		if(forSlot==1){	
			superLevel = storedata.superLevel100[superID-1];
			damage = alldata.superDamage01[superID-1]*superLevel;
			textToShow = alldata.textFX01[superID-1];
		}else if(forSlot==2){
			superLevel = storedata.superLevel200[superID-1];
			damage = alldata.superDamage02[superID-1]+(superLevel*damage);
			textToShow = alldata.textFX02[superID-1];
		}else if(forSlot==3){
			superLevel = storedata.superLevel300[superID-1];
			damage = alldata.superDamage03[superID-1]+(superLevel*damage);
			textToShow = alldata.textFX03[superID-1];
		}else if(forSlot==4){
			superLevel = storedata.superLevel400[superID-1];
			damage = alldata.superDamage04[superID-1]+(superLevel*damage);
			textToShow = alldata.textFX04[superID-1];
		}
   }
	
	/// <summary>
	/// Runs after Awake has worked out damage, so the collider gets the final value; with gotDamage
	/// or gotStunEnemy set, colliderSuper must be assigned.
	/// </summary>
	void Start () {
		if(gotDamage){
			superattackcollider.gotDamage = true;
			superattackcollider.damage = damage;
		}
		if(gotStunEnemy){
			superattackcollider.gotStunEnemy = true;
			superattackcollider.stunDuration = stunDuration;
		}
		
		if(enemyGetHitFX) superattackcollider.enemyGetHitFX = enemyGetHitFX;
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}

	
	/// <summary>
	/// Steps run in a fixed order: text, start effect with its delay, animation, particle after its
	/// delay, then the damage window, then cleanup. Each WaitForSeconds adds to the total length.
	/// </summary>
	public IEnumerator ActivatePower(int slot){
		
		if(powerActivated==false){
			powerActivated = true;
			
			if(animateObj != null)
				animateObj.SetActive(false);
			
			//CHECKING textFx
			if(textFX != null){
				// The text is written onto the template before cloning, so the spawned copy shows
				// it; the template itself is also moved and changed.
				floattext = textFX.GetComponent("FloatText") as FloatText;
				floattext.Text = textToShow;
				textFX.transform.position = gameObject.transform.position;
				GameObject cloneTextFx = Instantiate(textFX) as GameObject;
				Destroy(cloneTextFx,2);
			}
			
			//CHECKING startFx
			if(startFX != null){
				
				startFX.transform.position = gameObject.transform.position;
				startFX.transform.rotation = gameObject.transform.rotation;
				GameObject cloneStartFX = Instantiate(startFX) as GameObject;
				Destroy(cloneStartFX,2);
				
				yield return new WaitForSeconds(delayStartTime);
			}
			
			//CHECKING animation
			if(gotAnimation){
				animateObj.SetActive(true);
				StartCoroutine(AnimationActivated());
				
			}
				
			//CHECKING partice spanw
			if(particleFX != null){
				yield return new WaitForSeconds(delayParticleTime);
				particleFX.transform.position = gameObject.transform.position;
				particleFX.transform.rotation = gameObject.transform.rotation;
				GameObject cloneParticleFX = Instantiate(particleFX) as GameObject;
				Destroy(cloneParticleFX,2);
			}
			
			//CHECKING is attack
			if(gotDamage){
				yield return new WaitForSeconds(detectionDelayTime);
				// The collider gets the duration cut to whole seconds, so 2.5 gives it a 2-second
				// window, while this method waits the full 2.5.
				StartCoroutine(superattackcollider.AnimateCollider((int)durationOfDetection));
				yield return new WaitForSeconds(durationOfDetection);
			}
			
			//CHECKING if got invincible
			if(gotInvincible){
				
			}
			
		
			powerActivated = false;
			ButtonSkill.worldLock = false;//release freeze the enemy again;
			if(vanishFX != null){
				// Uses animateObj's position, so vanishFX needs animateObj to be assigned.
				vanishFX.transform.position = animateObj.transform.position;
				GameObject cloneVanishFX = Instantiate(vanishFX) as GameObject;
				Destroy(cloneVanishFX,2);
			}
			
			
			if(slot==1)gamecontrol.UnHidePlayer();
		}
	}

	
	
	/// <summary>
	/// Started by ActivatePower without waiting for it, so it runs alongside the particle and
	/// damage steps.
	/// </summary>
	public IEnumerator AnimationActivated(){
		if(gotShakeCamera)
			StartCoroutine(orbitcamobj.ShakeTheCamera(shakeDelay,shakeStrenght1to3,shakeDuration));
		animateObj.animation.Play(attackanimation.name);
		// The hit effect appears at a fraction of the clip length: a 2 s clip with 0.4 waits 0.8
		// s.
		yield return new WaitForSeconds(animateObj.animation[attackanimation.name].length*whenHitFxOutTime);
		hitFX.transform.position = animateObj.transform.position;
		// Puts the hit effect at animateObj's height plus hitFXoffset.
		var hitPosition = hitFX.transform.position;	hitPosition.y = animateObj.transform.position.y+hitFXoffset;	hitFX.transform.position = hitPosition;
		hitFX.transform.rotation = gameObject.transform.rotation;
		GameObject cloneHitFX = Instantiate(hitFX) as GameObject;
		Destroy(cloneHitFX,2);
		
	}

}
