using UnityEngine;

/// <summary>
/// The character on the hero, the enemies, the bosses and the town NPCs. It moves through the
/// object's own ChaMotor, plays the idle, attack and die clips, and lands an attack on the ChaAttack
/// target through its DmgManager when it is within the weapon reach that CharacterStats keeps.
/// </summary>
[System.Serializable]
public class ChaSystem : MonoBehaviour
{
	private ChaMotor motor;
	private ChaAttack chaattack;
	private CharacterStats characterstats;
	private float nextAttack;
	private bool stopForDead;
	
	public float MoveSpeed = 5;
	[HideInInspector]
	public float speedAttack;
	[HideInInspector]
	public float berserkSpeed;
	
	public virtual void Awake()
	{
		motor = GetComponent("ChaMotor") as ChaMotor;
		chaattack = GetComponent("ChaAttack") as ChaAttack;
		characterstats = GetComponent("CharacterStats") as CharacterStats;
	}
	
	/// <summary>
	/// dir is the wanted direction, speed a multiplier of MoveSpeed. A zero dir stands still and
	/// idles unless an attack is playing.
	/// </summary>
	public virtual void Move(Vector3 dir, float speed)
	{
		if(stopForDead)
			return;
		motor.Move(dir * speed * MoveSpeed);
		if(dir != Vector3.zero)
			transform.rotation = Quaternion.LookRotation(new Vector3(dir.x, 0, dir.z));
		else if(Time.time >= nextAttack && animation)
			animation.Play("idle");
	}
	
	/// <summary>
	/// One swing per attack clip, sped up by speedAttack and berserkSpeed. The blow lands on the
	/// ChaAttack target if it is within PrimaryWeaponDistance.
	/// </summary>
	public virtual void Attack()
	{
		if(stopForDead || Time.time < nextAttack)
			return;
		float clipSpeed = 1 + speedAttack + berserkSpeed;
		float swing = animation["attack"].length / clipSpeed;
		animation["attack"].speed = clipSpeed;
		animation.Play("attack");
		nextAttack = Time.time + swing;
		motor.StopForAttack(swing);
		
		GameObject target = chaattack.enemyPrefab;
		if(target && characterstats && Vector3.Distance(target.transform.position, transform.position) <= characterstats.PrimaryWeaponDistance)
		{
			DmgManager dmgmanager = target.GetComponent("DmgManager") as DmgManager;
			if(dmgmanager)
				dmgmanager.ApplayDamage(characterstats.MainDamage, transform.forward, gameObject);
		}
	}
	
	/// <summary>
	/// A hit knocks the character back.
	/// </summary>
	public virtual void GotHit(int knock)
	{
		if(!stopForDead)
			StartCoroutine(motor.KnockBack());
	}
	
	public virtual void GotHitBySuper(int knock)
	{
		GotHit(knock);
	}
	
	public virtual void StopMoveForDead()
	{
		stopForDead = true;
		motor.Stop();
		motor.stopMovement = true;
	}
	
	public virtual void StartMoveForRevive()
	{
		stopForDead = false;
		motor.ResumeMovement();
	}
}
