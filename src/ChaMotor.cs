/*
 * Moves a character through a CharacterController each frame: normal movement eases toward a
 * target direction while not stopped, and short knockback and charge coroutines replace it with
 * randomized pushes. A shared timer ends stun and attack pauses; StopMovement and StopForAttack
 * set it, and Update counts it down and clears the flags. Start must fetch the controller before
 * Update or Move runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChaMotor : MonoBehaviour
{
	public ChaMotor()
	{
		moveDirection = Vector3.zero;
		targetDirection = Vector3.zero;
		speed = 3f;
		gravity = 20f;
		GravityMult = 1;
		Slip = 10;
		minknock = -2;
		maxknock = -6;
	}

	#region Movement Variable
	
	private Vector3 moveDirection;
	
	private Vector3 targetDirection;
		
	private float speed;
	
	private float gravity;
	
	public float GravityMult;
	
	public float Slip;

	[HideInInspector]
	public CharacterController controller;

	[HideInInspector]
	public bool stopMovement;

	[HideInInspector]
	public bool stopForAttack;

	[HideInInspector]
	public bool knockback;

	[HideInInspector]
	public bool charge;

	[HideInInspector]
	public float timer;

	[HideInInspector]
	public bool stunned;

	[HideInInspector]
	public float minknock;
	
	[HideInInspector]
	public float maxknock;

	public bool slow;
	
	#endregion
	#region Base Functions
	
	public virtual void  Start (){
		controller = GetComponent("CharacterController") as CharacterController;
	}
	#endregion
	
	/// <summary>
	/// Started as a coroutine; holds knockback for 0.1 s, then frees movement unless a stun is
	/// active.
	/// </summary>
	public virtual IEnumerator  KnockBack (){
		stopMovement = true;
		knockback = true;
		yield return new WaitForSeconds(0.1f); 
		knockback = false;
		if(!stunned) stopMovement = false;
	}
	
	public virtual IEnumerator  Charge (){
		stopMovement = true;
		charge = true;
		yield return new WaitForSeconds(0.2f); 
		charge = false;
		if(!stunned) stopMovement = false;
	}
	public virtual void  Update (){
	
		//Normal Movement
		if(!stopMovement && !stopForAttack)
		{
			// Slip sets how fast movement eases toward the target; with Slip 10 at 60 fps, each
			// frame closes about a sixth of the gap.
			moveDirection = Vector3.Lerp(moveDirection, targetDirection, Time.deltaTime * Slip);
			// This branch uses 90 scaled by GravityMult, not the gravity field, and the pull adds
			// up on y frame after frame.
			moveDirection.y -= 90* GravityMult * Time.deltaTime;
			if(controller.enabled)
				controller.Move(moveDirection*Time.deltaTime);
		}
		
		//Knockback Direction
		if(knockback && !stopForAttack)
		{
			
			// The int Random.Range excludes its max, so x is -1, 0 or 1; z falls between -6 and -2
			// with the default knock values, pushing backward.
			moveDirection = new Vector3(Random.Range(-1, 2), 0, Random.Range(minknock, maxknock));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			moveDirection.y -= gravity * Time.deltaTime;
			if(controller.enabled)
				controller.Move(moveDirection * Time.deltaTime);
		}
		
		//Charging Directions
		if(charge && !stopForAttack)
		{
			// Z of 9 to 11 times speed 3 gives a forward push of 27 to 33 units per second.
			moveDirection = new Vector3(Random.Range(-1, 2), 0, Random.Range(9, 12));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			moveDirection.y -= gravity * Time.deltaTime;
			if(controller.enabled)
				controller.Move(moveDirection * Time.deltaTime);	
		}
		
		//Action Stop for Attack or Stunned etc
		timer -= Time.deltaTime;
		// When the timer runs out, both stop flags clear, though stopMovement holds while a knockback
		// or charge runs. StopMovement and StopForAttack therefore last only their given duration.
		if(timer <= 0)
		{
			timer = 0;
			stopMovement = knockback || charge;
			stopForAttack = false;
		}
	}
	
	public virtual void  Jump (float jumpSpeed){
		moveDirection.y = jumpSpeed;
	}
	
	public virtual void  Move (Vector3 dir){
		// Direction changes only while grounded, so input in the air keeps the previous target.
		if (controller.isGrounded)
			targetDirection = dir;
	}
	
	public virtual void  Stop (){
		moveDirection = Vector3.zero;
		targetDirection = Vector3.zero;
	}
	
	public virtual void  StopMovement (float stopduration){
		stopMovement = true;
		stunned = true;
		// The timer is overwritten, not extended, so a shorter later call cuts an earlier stop
		// short.
		timer = stopduration;
		Debug.Log("Movement freeze ended");
	}
	
	public virtual void  StopForAttack (float stop){
		stopMovement = true;
		stopForAttack = true;
		timer = stop;
	}
	
	public virtual void  ResumeMovement (){
		stopMovement = false;
	}
}
