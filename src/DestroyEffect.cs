using UnityEngine;

[System.Serializable]
public class DestroyEffect : MonoBehaviour {

	#region Particle Effect

	// Update is called once per frame
	void Update () {
		// Pressing X, Z or C in this frame removes the effect.
		if  (Input.GetKeyDown(KeyCode.X)||Input.GetKeyDown(KeyCode.Z)||Input.GetKeyDown(KeyCode.C))
			Destroy(this.gameObject);
	}		
	#endregion
}
