/*
 * Takes 10 damage from each particle hit by an object tagged "Skills", then ignores hits for 0.5
 * seconds. A hit sets injured. While injured, Update counts skilltimer down, and at zero it clears
 * injured and restores 0.5.
 */
using UnityEngine; 
[System.Serializable] 
public class testscript : MonoBehaviour { 
    public float count; 
    public float skilltimer = 0.5f; 
    public bool injured; 
    public void Start () { 
    } 
    public void Update () { 
        if(injured) 
            skilltimer -= Time.deltaTime; 
        if(skilltimer <= 0) { 
            injured = false; 
            skilltimer = 0.5f; 
        } 
    } 
    public void OnParticleCollision (GameObject hitObject) { 
        if(hitObject.tag == "Skills" && injured == false) { 
            Debug.Log(hitObject.particleSystem.IsAlive()); 
            CharacterStats stats = gameObject.GetComponent("CharacterStats") as CharacterStats; 
            // Pushes the character along its forward plus up direction, scaled by 100.
            // CharacterStats must be on this object.
            stats.ApplayDamage (10, (transform.forward + transform.up)*100.0f, hitObject); 
            count += 10; 
            Debug.Log("Total Damage " +count); 
            Debug.Log(gameObject.name); 
            injured = true; 
        } 
    } 
}
