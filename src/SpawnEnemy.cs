/*
 * Spawns enemies around this object while the static Enabled flag is true. In normal mode, each
 * frame it counts scene objects tagged like the selected prefab. If there are fewer than
 * enemyCount and timeSpawn seconds have passed, it instantiates a random prefab at a random X/Z
 * offset, and with infiniteMap it also sets that copy's stats. In boss mode it spawns Objectman
 * entries in order, one per interval, and deactivates itself after bossAmount spawns.
 */
using UnityEngine;

[System.Serializable]
public class SpawnEnemy : MonoBehaviour {

    /// <summary>
    /// Static, so one flag gates every spawner; it defaults to false, so nothing spawns until it is
    /// set.
    /// </summary>
    [System.NonSerialized]
    public static bool Enabled;
    public GameObject [] Objectman;
    public float timeSpawn = 3;
    public int enemyCount = 10;
    /// <summary>
    /// Offsets use the int overload of Random.Range, so radius 5 gives whole-number offsets from -5
    /// to 4.
    /// </summary>
    public int radius;
    public string Type = "Enemy";
    private float lastSpawnTime;
    /// <summary>
    /// In normal mode this is the selected prefab index; in boss mode it counts bosses spawned and
    /// points at the next entry.
    /// </summary>
    private int indexSpawn;   
    public bool bossSpawn;
    public bool infiniteMap;
    public int enemyDmg;
    public int enemyHp;
    public int enemyPoint;
    /// <summary>
    /// Objectman must hold at least bossAmount entries for boss mode.
    /// </summary>
    public int bossAmount;        // total boss mon
    public int currentBoss;
    
    public virtual void  Start (){
        if (!bossSpawn)
            indexSpawn = Random.Range(0, Objectman.Length);
        // Hides this object's own mesh so only the spawned enemies are visible.
        gameObject.renderer.enabled = false;
        lastSpawnTime = Time.time;
    }

    public virtual void  Update (){

        if (!Enabled)
            return;
        // When the selected entry is null, the frame returns without spawning.
        if (Objectman[indexSpawn] == null)
            return;

        if (!bossSpawn) {
            // Counts by the tag of the prefab selected before this frame's new pick. For example,
            // with enemyCount 10 and ten tagged objects already present, nothing spawns.
            GameObject [] sizeenemy = GameObject.FindGameObjectsWithTag (Objectman[indexSpawn].tag);
            if ((sizeenemy.Length < enemyCount) && (Time.time > lastSpawnTime + timeSpawn)) {
                lastSpawnTime = Time.time;
                indexSpawn = Random.Range(0, Objectman.Length);
                GameObject spawned = Instantiate(Objectman[indexSpawn], transform.position + new Vector3(Random.Range(-radius, radius), 0, Random.Range(-radius, radius)), Quaternion.identity) as GameObject;
                if (infiniteMap) {
                    // Sets stats on the spawned copy, before its Start takes them as its maximums.
                    CharacterStats stats = spawned.GetComponent("CharacterStats") as CharacterStats;
                    stats.SetStats(enemyDmg, enemyHp, enemyPoint);
                }
            }
        }
        else if ((bossSpawn) && (Time.time > lastSpawnTime + timeSpawn)) {
                lastSpawnTime = Time.time;
                // Incremented before Instantiate, so the first boss uses Objectman[0]. With
                // bossAmount 2, entries 0 and 1 spawn, one per timeSpawn seconds, and then the
                // spawner deactivates.
                indexSpawn ++;
                currentBoss ++;
                Instantiate(Objectman[indexSpawn-1], transform.position + new Vector3(Random.Range(-radius, radius), 0, Random.Range(-radius, radius)), Quaternion.identity);
                if (currentBoss >= bossAmount)
                    gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the spawn radius in the editor when this object is selected.
    /// </summary>
    public virtual void  OnDrawGizmosSelected (){
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, radius);
    }
    
	public void Main(){}
}
