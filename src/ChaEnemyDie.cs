/*
 * Enemy death handler that may drop one item. OnDead rolls 1 to 100 against ascending cumulative
 * thresholds in percentageDrop, spawns the matching ItemDropAfterDead entry above the enemy and
 * destroys it after ItemLifeTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class ChaEnemyDie : ChaDie
{
	
	public GameObject[] ItemDropAfterDead;
	public float ItemLifeTime;
	public int[] percentageDrop;
	
	private int randomNumber;
	
	private GameObject itemDropped;
	
	/// <summary>
	/// The default lifetime of 5 seconds applies unless the Inspector sets another.
	/// </summary>
	public ChaEnemyDie()
	{
		ItemLifeTime = 5;
	}
	public override void OnDead()
	{
		if(ItemDropAfterDead.Length > 0)
		{
			// Example with thresholds {30, 80}: a roll of 25 picks item 0, 55 picks item 1, and 90
			// falls in neither range.
			randomNumber = Random.Range(1, 101);
			// The first threshold is tested on the loop's first pass, so a single threshold selects item 0.
			for(int i = 0; i < percentageDrop.Length; i++)
			{
				if(randomNumber <= percentageDrop[0])
				{
					itemDropped = ItemDropAfterDead[0];
				}
				else if(i > 0 && randomNumber > percentageDrop[i-1] && randomNumber <= percentageDrop[i])
				{
					itemDropped = ItemDropAfterDead[i];
				}
			}
			if(itemDropped != null)
			{
				GameObject spawnObjectDrop = Instantiate(itemDropped, gameObject.transform.position + (Vector3.up*2), gameObject.transform.rotation) as GameObject;
				if(spawnObjectDrop.rigidbody)
				{
					// A drop with a rigidbody is pushed backward and upward relative to the
					// enemy's facing, and set spinning.
					spawnObjectDrop.rigidbody.AddForce((-transform.forward + Vector3.up)*100);
					spawnObjectDrop.rigidbody.AddTorque((-transform.forward + Vector3.up)*100);
				}
				Destroy(spawnObjectDrop, ItemLifeTime);
			}
		}
		base.OnDead();
	}
}
