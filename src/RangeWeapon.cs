using UnityEngine;

[System.Serializable]
public class RangeWeapon : MonoBehaviour {
	
	public int Damage = 5;					//Weapon's Damage
	public GameObject Owner;					//Owner
	public GameObject ExplosiveObject;
	public float Speed = 4f;					//Launch Speed
	public float LifeTime = 3f; 				//Object Despawn Timer
	
	public void Start () {
		// The projectile is removed after LifeTime seconds even if it never hits.
		Destroy(gameObject, LifeTime);				//Destroy Bullet After LifeTime		
	}
	
	public void Update () {		//Move in Bullet's forward Direction
		if(!gameObject)	return;
		// Without a rigidbody it never moves. With one, velocity is reset each frame, e.g. Speed 4
		// gives 4 units per second straight ahead.
		if(!gameObject.rigidbody)	return;
		if(gameObject.rigidbody)
			gameObject.rigidbody.velocity = (gameObject.transform.forward * Speed);
		else		
			gameObject.transform.position += gameObject.transform.forward * Speed * Time.deltaTime;								
	}
	
	public void OnTriggerEnter (Collider other) {	//When Bullet Hits
		// With no Owner set, nothing is ever hit. Same-tag colliders and triggers are ignored.
		if(other != null && Owner != null)		//If there is a Collider and Owner
		if(!other.collider.isTrigger &&
		  other.gameObject.tag != Owner.gameObject.tag)
		{ 										//If Collider isn't a Trigger and we didn't hit Self		
			DmgManager dmgmanager = other.GetComponent("DmgManager") as DmgManager; 		//Get Damage Receiver
			if(dmgmanager){		     								//If There is one
				dmgmanager.ApplayDamage(Damage, Vector3.zero, Owner); 		//Send Damage to hit box
			}
			// It is destroyed on any valid hit, even with no DmgManager.
			Destroy(gameObject); 	//Destroy Bullet when hit 							
		}
	}
}
