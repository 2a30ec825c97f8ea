using UnityEngine;

[System.Serializable]
public class AnimationSpin : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		// Runs every frame, so the Spin clip stays playing while enabled.
		animation.Play("Spin");
	
	}
}
