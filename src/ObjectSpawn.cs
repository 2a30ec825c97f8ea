/*
 * Keeps a scene population topped up. Every timeSpawn seconds, if fewer than itemCount active
 * objects share the chosen prefab's tag, it instantiates that prefab at a random offset around
 * this object. The prefab index comes from the static Type string, read once in Start.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class ObjectSpawn : MonoBehaviour
{
	public GameObject[] Objectman;
	public float timeSpawn = 3;
	public int itemCount = 10;
	public int radius;
	private StoreData storeData;
	private int indexSpawn;
	private float lastSpawnTime;
	public bool Enabled = true;
	public string ObjectType;
	
	[System.NonSerialized]
	public static string Type;

	public virtual void Start()
	{
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		lastSpawnTime = Time.time;
		
		// An unmatched or unset Type leaves indexSpawn at 0, so Objectman[0] is used.
		if(Type == "Bandit")
			indexSpawn = 1;
		else if(Type == "Zombie")
			indexSpawn = 2;
		else if(Type == "Potion")
			indexSpawn = 3;
		else if(Type == "NPC Adam")
			indexSpawn = 4;
		
		ObjectType = getObjectType();
	}

	public virtual void Update()
	{
		if(!Enabled)
			return;
		
		if(Objectman[indexSpawn] == null)
			return;
		// Counts every object with that tag in the scene, including ones made by other spawners.
		GameObject[] Objectmans = GameObject.FindGameObjectsWithTag(Objectman[indexSpawn].tag);
		if(Objectmans.Length < itemCount && Time.time > lastSpawnTime + timeSpawn)
		{
			lastSpawnTime = Time.time;
			// Integer Range excludes its max: radius 5 gives x and z offsets from -5 to 4.
			Instantiate(Objectman[indexSpawn], transform.position + new Vector3(UnityEngine.Random.Range(-radius, radius), 0, UnityEngine.Random.Range(-radius, radius)), Quaternion.identity);
		}
	}
	
	public virtual string getObjectType()
	{
		return Type;
	}
	
	public virtual void Main()
	{
	}
}
