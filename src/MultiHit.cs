/*
 * Turns the player's melee trigger hits on enemies into damage with a combo multiplier. Start
 * waits three seconds, then copies the player's main damage and passes this object to the player's
 * CharacterStats.SetMultiHit. Each enemy hit counts toward a combo, which Update resets after two
 * seconds without a hit. The combo count sets the multiplier for later hits and the optional
 * CritCounter label.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MultiHit : MonoBehaviour {
	
	CharacterStats characterstats;
	public GameObject parentPrefab;
	
	public int damage;
	public int damageMult;
	public int berserkMult;
	public GameObject slashFX;
	public ParticleSystem slash;
	public GameObject CritCounter;
	
	public int detectPoint;
	public float timer = 0;
	
	ScaleUpDown scaleupdown;
	
	public  IEnumerator Start (){
		parentPrefab = GameObject.FindGameObjectWithTag("Player");
		berserkMult = 0;
		
		if(GameObject.Find("CritCounter"))
		{
			CritCounter = GameObject.Find("CritCounter");
			scaleupdown = CritCounter.GetComponent("ScaleUpDown") as ScaleUpDown;
		}
		
		// slashFX must hold a ParticleSystem; it is stopped and cleared so that it plays only on
		// hits.
		slash = (ParticleSystem)slashFX.GetComponent(typeof(ParticleSystem));
		slash.Stop (true);
		slash.Clear (true); 
		
		yield return new WaitForSeconds(3);
		
		// A local variable, separate from the field that OnTriggerEnter fills with the enemy's
		// stats; until this runs, damage keeps its Inspector value.
		CharacterStats characterstats = parentPrefab.GetComponent("CharacterStats") as CharacterStats;
		damage = characterstats.MainDamage;
		
		//send multi hit script to PlayerStats script
		characterstats.SetMultiHit(this.gameObject);
		
	}
	
	// Update is called once per frame
	public void  Update (){
		
		timer += Time.deltaTime;
		
		// Each hit resets timer to 0, so two seconds without a hit end the combo; clamping to 2
		// keeps timer from growing while idle.
		if(timer >2)
		{
			detectPoint = 0;
			timer = 2f;
			damageMult = 1;
		}
		
		
		if(!CritCounter)
			return;
		if(damageMult > 1)
			CritCounter.guiText.text = "COMBO X" + damageMult;
		else
			CritCounter.guiText.text = string.Empty;
		
	}
	
	public  void  OnTriggerEnter ( Collider other  ){
		
		//make sure not collide with himself
		if (other.tag != "Player")
		{
			
			//if collision is enemy
			if(other.tag == "Enemy")
			{
				characterstats = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
				
				// Damage is (damage + berserkMult) * damageMult, using the multiplier set by
				// earlier hits. Example: 10, 5 and 3 deal 45.
				if(characterstats)
				{
					//determine dmg force and direction
					Vector3 force = transform.forward + transform.up;
					
					//applay dmg to enemy
					characterstats.ApplayDamage((damage + berserkMult) * damageMult, force, this.gameObject);
					
					//player play attack animation
					parentPrefab.animation.Play("attack");
					
					//character slash fx
					slash.Play (true);

					//player play swing sound
					audio.Play();
					
					detectPoint++;
					
					timer = 0;
				}
				
				
				//multihit combo counter
				if(detectPoint >= 2 && detectPoint < 3)
				{
					// Set after the damage call, so the second hit raises the multiplier for the
					// third.
					damageMult = 2;
					if(scaleupdown) scaleupdown.ScaleStart(0.2f, 0.4f);
				}
				else if(detectPoint >= 3 && detectPoint < 4)
				{
					damageMult = 3;
					if(scaleupdown) scaleupdown.ScaleStart(0.2f, 0.4f);
				}
				else if(detectPoint >= 4 && detectPoint < 5)
				{
					damageMult = 4;
					if(scaleupdown) scaleupdown.ScaleStart(0.3f, 0.5f);
				}
				else if(detectPoint >= 5)
				{
					if(scaleupdown) scaleupdown.ScaleStart(0.2f, 0.4f);
					// Held at 4, so further hits keep a multiplier of 4.
					detectPoint = 4;
				}
			}
		}
		
	}
	
	public  void  SetBerserkDamage ( int n  ){
		berserkMult = n;
	}
}
