/*
 * Runs a boss's repeating special skill. After cooldownSuper seconds of idle time, the boss's
 * motor and AI are frozen. A 0.25 s windup plays "preAttack", and a second 0.25 s windup plays
 * "attackSpecial01" with the cast sound and starts the coroutine for the first enabled mode,
 * checked in the order whirlwind, cross bomb, homing bomb, trap. After skillDuration the super
 * object is hidden and knockback is restored. Start instantiates the start effect only for that
 * same first enabled mode, so the effect and the coroutine always match. Setting stopall hides
 * every skill object and sets bossDead, which halts the cycle.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class SuperBoss : MonoBehaviour
{

	/// <summary>
	/// Cached in Start from bossPrefab rather than from this object, so the boss body can be a
	/// separate GameObject.
	/// </summary>
	private ChaMotor chamotor;
	private ChaSystem chasystem;
	private AiChaController aichacontroller;
	
	[Header ("Boss standstill and protected by damaging blades")]
	[Space (10)]
	public bool whirlwindMode;
	
	[Space (10)]
	[Header ("Remember to untick homingMode in the Bomb itself")]
	public bool crossBombMode;
	
	[Space (10)]
	[Header ("Remember to tick homingMode in the Bomb itself")]
	public bool homingBombMode;
	
	[Space (10)]
	[Header ("Remember to tick trapMode in the Bomb itself")]
	public bool putTrapMode;
	
	[Space (10)]
	public GameObject bossPrefab;
	public GameObject superPrefab;
	public GameObject[] bombPrefab;
	public GameObject[] crossPrefab;
	public GameObject[] trapPrefab;
	
	/// <summary>
	/// Stages of one cast. StartTimer01 is the first 0.25 s windup, StartTimer02 the second, and
	/// StartTimer03 the skill duration. Each stage clears its own flag, zeroes its timer and sets
	/// the next flag.
	/// </summary>
	bool StartTimer01;
	bool StartTimer02;
	bool StartTimer03;
	
	float timer01;
	float timer02;
	float timer03;
	
	/// <summary>
	/// StopAllAnimation freezes the motor and AI for skillDuration+1 seconds. With 9, the freeze
	/// lasts 10 s from the trigger, while the skill ends at 0.25+0.25+9 = 9.5 s.
	/// </summary>
	public float skillDuration = 9;
	
	/// <summary>
	/// Stays true from the trigger until stage three ends, and the cooldown does not advance
	/// meanwhile. With cooldown 5 and duration 9, casts start at 5 s, then 5+9.5+5 = 19.5 s, and so
	/// on.
	/// </summary>
	bool skillUnleashing;
	float skillTimer;
	public float cooldownSuper = 5;

	public GameObject whirlwindStartFX;
	public float whirlwindStartTime = 0.1f;
	public ParticleSystem whirlwindStartBeam;
	
	public GameObject crossBombStartFX;
	public float crossBombStartTime = 0.1f;
	public ParticleSystem crossBombStartBeam;
	
	public GameObject homingStartFX;
	public float homingStartTime = 0.1f;
	public ParticleSystem homingStartBeam;
	
	public GameObject trapStartFX;
	public float trapStartTime = 0.1f;
	public ParticleSystem trapStartBeam;
	
	public bool bossDead;
	public bool stopall;
	public AudioClip bossCastSound;
	public AudioClip deadSound;

public virtual void Start (){

	chamotor = bossPrefab.GetComponent("ChaMotor") as ChaMotor;
	aichacontroller = bossPrefab.GetComponent("AiChaController") as AiChaController;
	chasystem = bossPrefab.GetComponent("ChaSystem") as ChaSystem;
	
	// The prefab reference is replaced by its instance, so the mode coroutines move and replay the
	// instance. The beam is stopped so it stays silent until the cast.
	if(whirlwindMode){
		whirlwindStartFX = Instantiate(whirlwindStartFX) as GameObject;
		whirlwindStartBeam = whirlwindStartFX.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		whirlwindStartBeam.Stop();	
	}
	
	else if(crossBombMode){
		crossBombStartFX = Instantiate(crossBombStartFX) as GameObject;
		crossBombStartBeam = crossBombStartFX.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		crossBombStartBeam.Stop();	
	}
	
	else if(homingBombMode){
		homingStartFX = Instantiate(homingStartFX) as GameObject;
		homingStartBeam = homingStartFX.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		homingStartBeam.Stop();
		Debug.Log("get the fx");
	}
	
	else if(putTrapMode){
		trapStartFX = Instantiate(trapStartFX) as GameObject;
		trapStartBeam = trapStartFX.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
		trapStartBeam.Stop();	
	}
	
}

public virtual void Update (){

	if(!bossDead){
		if(!skillUnleashing){
			skillTimer += Time.deltaTime;
			if(skillTimer >= cooldownSuper){
				skillTimer = 0;
				skillUnleashing = true;
				// The boss is frozen and its knockback lowered before stage one is armed, so the
				// windup animations play on a standing boss.
				StopAllAnimation();
				SuperUnleash();
				Debug.Log("unleash POWER");
			}
		}
		
		if(StartTimer01){
			timer01 += Time.deltaTime;
			// Timers are zeroed rather than carrying the overshoot, so each stage lasts at least
			// 0.25 s and rounds up to whole frames.
			if(timer01 >= 0.25){
				bossPrefab.animation.Play("preAttack", PlayMode.StopAll);					
				timer01 = 0;
				StartTimer01 = false;
				StartTimer02 = true;
			}
		}
		
		if(StartTimer02){
			timer02 += Time.deltaTime;
			if(timer02 >= 0.25){
				bossPrefab.animation.Play("attackSpecial01", PlayMode.StopAll);	
				AudioSource.PlayClipAtPoint(bossCastSound, transform.position);		
				// The mode coroutine starts only when the second windup ends. Each coroutine waits
				// its own start time before showing the effect.
				if(whirlwindMode)StartCoroutine (WhirlwindMode());
				else if(crossBombMode)StartCoroutine (CrossBombMode());
				else if(homingBombMode)StartCoroutine (HomingBombMode());
				else if(putTrapMode)StartCoroutine (TrapMode());
				timer02 = 0;
				StartTimer02 = false;
				StartTimer03 = true;
			}
		}
		
		if(StartTimer03){
			timer03 += Time.deltaTime;
			if(timer03 >= skillDuration){
				// Only superPrefab is hidden here. Cross, bomb and trap objects activated by the
				// coroutines stay active in this method. Knockback returns to -2/-6 from the -1/-4
				// set in StopAllAnimation.
				superPrefab.SetActive(false);
				timer03 = 0;
				StartTimer01 = false;
				StartTimer02 = false;
				StartTimer03 = false;
				skillUnleashing = false;
				chamotor.minknock = -2;
				chamotor.maxknock = -6;
			}
		}
		
	}
	
	// Checked outside the bossDead guard, so StopAllSuper runs every frame while stopall is set.
	// Its bossDead assignment stops the cast cycle from the next frame.
	if(stopall)
		StopAllSuper();
}


/// <summary>
/// Hides superPrefab and every cross, bomb and trap object. Each array entry must be assigned.
/// </summary>
public virtual void StopAllSuper()
{
	bossDead = true;
	superPrefab.SetActive(false);
	
	int i = 0;
	for(; i < crossPrefab.Length; i++){
		crossPrefab[i].SetActive(false);
	}
	
	int j=0;
	for(; j < bombPrefab.Length; j++){
		bombPrefab[j].SetActive(false);
	}
	
	int k = 0;
	for(; k < trapPrefab.Length; k++){
		trapPrefab[k].SetActive(false);
	}

}
 
/// <summary>
/// Freezes both movement and AI for one second longer than the skill and narrows knockback to
/// -1..-4 during the cast.
/// </summary>
public virtual void StopAllAnimation()
{
	chamotor.StopForAttack(skillDuration+1);
	aichacontroller.StopForSuper(skillDuration+1);
	chamotor.minknock = -1;
	chamotor.maxknock = -4;
}


/// <summary>
/// Only arms stage one; Update carries the windups and starts the mode coroutine.
/// </summary>
public virtual void SuperUnleash()
{
	StartTimer01 = true;	
}

public virtual IEnumerator WhirlwindMode()
{
	yield return new WaitForSeconds(whirlwindStartTime);
	// The effect moves to the boss's current position. Stop, Clear and Play restart it from empty
	// so particles from an earlier cast do not linger.
	whirlwindStartFX.transform.position = this.gameObject.transform.position;
	whirlwindStartBeam.Stop();
	whirlwindStartBeam.Clear();
	whirlwindStartBeam.Play();	
	superPrefab.SetActive(true);
}

public virtual IEnumerator CrossBombMode()
{
	yield return new WaitForSeconds(crossBombStartTime);	
	crossBombStartFX.transform.position = this.gameObject.transform.position;
	crossBombStartBeam.Stop();
	crossBombStartBeam.Clear();
	crossBombStartBeam.Play();	
	
	int i = 0;
	// All cross objects are activated in the same frame.
	for(; i < crossPrefab.Length; i++){
		crossPrefab[i].SetActive(true);
	}
}

public virtual IEnumerator HomingBombMode()
{
	
	// stopall is checked once, when the coroutine starts; the bomb loop below does not recheck it.
	if(!stopall){
	yield return new WaitForSeconds(homingStartTime);	
	homingStartFX.transform.position = this.gameObject.transform.position;
	homingStartBeam.Stop();
	homingStartBeam.Clear();
	homingStartBeam.Play();
	
	int i=0;
	while(i < bombPrefab.Length)
	{	
		// One second before each bomb. With three bombs they appear at homingStartTime+1, +2 and
		// +3 seconds.
		yield return new WaitForSeconds(1);	
		bombPrefab[i].SetActive(true);
		// Activating the last bomb re-arms the windup while the skill still runs, so bombs that
		// have hit are sent again within the same cast; once it ends, only the cooldown re-arms.
		if(i == bombPrefab.Length-1 && skillUnleashing){
			SuperUnleash();
			Debug.Log("its maximum bullet"+i);				
		}
		i++;
	}
   }	
}	

public virtual IEnumerator TrapMode()
{	
	yield return new WaitForSeconds(trapStartTime);
	trapStartFX.transform.position = this.gameObject.transform.position;
	trapStartBeam.Stop();
	trapStartBeam.Clear();
	trapStartBeam.Play();	
	
	int i = 0;
	while(i < trapPrefab.Length)
	{	
		// Traps appear 0.4 s apart. Setting the parent to null keeps each trap's world position,
		// so it stays where it was placed while the boss moves.
		yield return new WaitForSeconds(0.4f);		
		trapPrefab[i].SetActive(true);		
		trapPrefab[i].transform.parent = null;
		i++;
	}
}

public virtual void PlayDeadSound()
{
	AudioSource.PlayClipAtPoint(deadSound, transform.position);
}
}
