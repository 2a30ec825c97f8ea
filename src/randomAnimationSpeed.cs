/*
 * Starts the "wave_hand" and "wave_hand2" animation states at random times and speeds.
 */
using UnityEngine;

[System.Serializable]
public class randomAnimationSpeed : MonoBehaviour
{
	public AnimationClip[] allmotions;

 public virtual void Start ()
 {
     // Float Random.Range, so the start time is anywhere in the clip.
     animation ["wave_hand"].time = Random.Range (0, animation ["wave_hand"].length);
     animation ["wave_hand"].speed = Random.Range (0.2f, 0.8f);
	 
     animation ["wave_hand2"].time = Random.Range (0, animation ["wave_hand2"].length);
     animation ["wave_hand2"].speed = Random.Range (0.2f, 0.9f);
 }
}
