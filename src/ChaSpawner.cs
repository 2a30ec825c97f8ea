/*
 * Holds a player prefab and a first-spawn flag that starts true; its Start and Update hooks are
 * empty.
 */
using UnityEngine;

[System.Serializable]
public class ChaSpawner : MonoBehaviour
{
	public Transform playerPrefab;
	private Transform player;
	public bool firstTimeSpawn;

	private GameControl gamecontrol;
	
	public ChaSpawner()
	{
		firstTimeSpawn = true;
	}
	
	public virtual void  Start (){}
	
	public virtual void  Update (){}
}
