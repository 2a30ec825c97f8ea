/*
 * Runs a timed special attack for a boss that has a target in range. Update counts skilltimer down
 * only while the AiChaController target is within atkRange. When it runs out, Update sets
 * useSkill, resets the timer and starts the CheckSkill coroutine. CheckSkill takes the first
 * enabled skill in the order fire, bomb, mines, plays "attackSpecial01" and spawns skillprefab
 * through FireAttack, BombAttack or MinesAttack. The last spawn is kept in clonedObject. While
 * fireMove and fireSkill are set and that clone still exists, CheckSkill moves or spins it every
 * frame according to movement.
 */
using UnityEngine; 
using System.Collections; 
[System.Serializable] 
public class BossSuperAttack : MonoBehaviour { 
    private ChaMotor chamotor; 
    private AiChaController aichacontroller; 
    private AiChaController aiController; 
    private float distance; 
    public float atkRange = 10f; 
    public GameObject skillprefab; 
    public float skilltimer = 10f; 
    public float spawnTimer = 0.1f; 
    public float skillDuration = 5f; 
    public bool bombSkill; 
    public bool fireSkill; 
    public bool minesSkill; 
    private bool useSkill; 

    [HideInInspector] 
    public bool fireMove; 
    private GameObject clonedObject; 
    public patternMove movement; 
    [HideInInspector] 
    public float spinSpeed; 
    private bool animationPlayed; 
    private float oriSkillTimer; 
    private float oriSpawnTimer; 
    public void Start () { 
        // Update reads aiController on every frame, so an AiChaController must be on this object.
        aiController = gameObject.GetComponent("AiChaController") as AiChaController; 
        // The starting values are kept so that both timers can be restored after each use.
        oriSkillTimer = skilltimer; 
        oriSpawnTimer = spawnTimer; 
    } 
    public void Update () { 
        if(aiController.ObjectTarget != null) { 
            distance = Vector3.Distance (aiController.ObjectTarget.transform.position, gameObject.transform.position); 
            // The countdown only runs while the target is in range. Leaving range pauses it
            // without resetting it.
            if(distance <= atkRange) { 
                skilltimer -= Time.deltaTime; 
                // With the default 10 seconds at 50 frames per second (deltaTime 0.02), this fires
                // after about 500 frames in range.
                if(skilltimer < 0) { 
                    useSkill = true; 
                    animationPlayed = false; 
                    Debug.Log("Release The Kraken!!!!"); 
                    skilltimer = oriSkillTimer; 
                    StartCoroutine(CheckSkill()); 
                } 
            } 
        } 
    } 
    /// <summary>
    /// Runs across many frames. It waits on the animation clip and, for bomb and mines, on
    /// spawnTimer before spawning. It can then stay alive to steer the fire clone.
    /// </summary>
    public IEnumerator CheckSkill () { 
        if(useSkill == true) { 
            Debug.Log("Release The Kraken2!!!!"); 
            if(fireSkill) { 
                if(!animationPlayed) { 
                    gameObject.animation.Play("attackSpecial01", PlayMode.StopAll); 
                    yield return new WaitForSeconds(gameObject.animation.clip.length); 
                } 
                FireAttack(); 
            } else if(bombSkill) { 
                // Drains spawnTimer one frame at a time, so the default 0.1 lasts about 0.1
                // seconds. It leaves the timer at or below zero, which makes the check below pass.
                while(spawnTimer > 0) { spawnTimer -= Time.deltaTime; yield return null; } 
                if(!animationPlayed) { 
                    gameObject.animation.Play("attackSpecial01", PlayMode.StopAll); 
                    yield return new WaitForSeconds(gameObject.animation.clip.length); 
                } 
                if(spawnTimer <= 0) { 
                    StartCoroutine(BombAttack()); 
                    spawnTimer = oriSpawnTimer; 
                } 
            } else if(minesSkill) { 
                while(spawnTimer > 0) { spawnTimer -= Time.deltaTime; yield return null; } 
                if(!animationPlayed) { 
                    chamotor = gameObject.GetComponent("ChaMotor") as ChaMotor; 
                    gameObject.animation.Play("attackSpecial01", PlayMode.StopAll); 
                    // Mines wait for the clip length plus 20 seconds before spawning.
                    yield return new WaitForSeconds(gameObject.animation.clip.length+20); 
                    Debug.Log("Release The Kraken3!!!!"); 
                } 
                if(spawnTimer <= 0) { 
                    MinesAttack(); 
                    spawnTimer = oriSpawnTimer; 
                } 
                Debug.Log("Release The Kraken4!!!!"); 
            } 
        } 
        // Once Destroy removes the clone after skillDuration, Unity's null comparison becomes true
        // and the loop ends.
        while (fireMove == true&&fireSkill == true && clonedObject != null) { 
            if (movement == patternMove.followBoss) { 
                // Copies the boss's x and z one axis at a time and keeps the clone's own height.
                Vector3 firePosition = clonedObject.transform.position; 
                firePosition.x = gameObject.transform.position.x; 
                clonedObject.transform.position = firePosition; 
                firePosition = clonedObject.transform.position; 
                firePosition.z = gameObject.transform.position.z; 
                clonedObject.transform.position = firePosition; 
            }else if (movement == patternMove.spinning) { 
                // Turns spinSpeed degrees about world up each frame, so the spin rate depends on
                // frame rate.
                clonedObject.transform.Rotate(Vector3.up, spinSpeed, Space.World); 
            }else if (movement == patternMove.followNspin) { 
                Vector3 firePosition = clonedObject.transform.position; 
                firePosition.x = gameObject.transform.position.x; 
                clonedObject.transform.position = firePosition; 
                firePosition = clonedObject.transform.position; 
                firePosition.z = gameObject.transform.position.z; 
                clonedObject.transform.position = firePosition; 
                clonedObject.transform.Rotate(Vector3.up, spinSpeed, Space.World); 
            } 
            yield return null; 
        } 
    } 
    public void FireAttack() { 
        if(useSkill == true) { 
            // The fire clone is placed under the boss at y = 0, with no rotation.
            clonedObject = Instantiate(skillprefab, new Vector3(gameObject.transform.position.x, 0 , gameObject.transform.position.z) , Quaternion.identity) as GameObject; 
            useSkill = false; 
            if(clonedObject != null) 
                Destroy(clonedObject, skillDuration); 
            animationPlayed = false; 
        } 
    } 
    public IEnumerator BombAttack() { 
        // Integer Random.Range excludes its maximum, so x is one of -15 to 14 and z one of -12 to
        // 9.
        clonedObject = Instantiate(skillprefab, new Vector3(Random.Range(-15, 15), gameObject.transform.position.y, Random.Range(-12, 10)), skillprefab.transform.rotation) as GameObject; 
        // The spawned object is removed after 2 seconds, whatever skillDuration is.
        Destroy(clonedObject, 2); 
        animationPlayed = true;  
        // useSkill and animationPlayed are reset only after skillDuration has passed.
        yield return new WaitForSeconds(skillDuration); 
        useSkill = false; 
        animationPlayed = false; 
    } 

    public void MinesAttack() { 
        clonedObject = Instantiate(skillprefab, new Vector3(Random.Range(-15, 15), gameObject.transform.position.y, Random.Range(-12, 10)), skillprefab.transform.rotation) as GameObject; 
        Destroy(clonedObject, 2); 
    } 
}
/// <summary>
/// Selects how CheckSkill moves the fire clone: copy the boss's x and z, spin in place, or both.
/// </summary>
public enum patternMove { followBoss, spinning, followNspin }
