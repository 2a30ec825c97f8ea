using UnityEngine;

[System.Serializable]
public class AnimationSpin2 : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame, so the Spin2 clip stays playing while enabled.
		animation.Play("Spin2");
		
	}
}
