/*
 * Each frame, scales the health bar's x to the fraction of HP left; Start must find CharacterStats
 * on the same object before Update runs.
 */
using UnityEngine;

[System.Serializable]
public class ChaHud : MonoBehaviour
{
	private CharacterStats characterstats;
	
	private float healthPercentage;
	
	public Transform healthBar;
	
	public virtual void  Start (){
		characterstats = gameObject.GetComponent("CharacterStats") as CharacterStats;
	}
	
	public virtual void  Update (){
		CalculateHp();
	}
	
	public virtual void  CalculateHp (){
		// With HP 30 and HPmax 120, 3000/120 gives 25, so the bar's x scale becomes 0.25.
		healthPercentage = (characterstats.HP*100)/characterstats.HPmax;
		float fraction = healthPercentage / 100;
		Vector3 scale = healthBar.localScale;
		scale.x = fraction;
		healthBar.localScale = scale;
	}
}
