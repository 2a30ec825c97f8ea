using UnityEngine;

[System.Serializable]
public class ParticleMove : MonoBehaviour {

	#region Particle Effect

	public float speed;
	// Use this for initialization 
	public ParticleMove()
	{
		speed = 0.1f;
	}
	// Update is called once per frame
	public void Update () {
		// Moves speed units per frame in local space, so distance varies with frame rate.
		transform.Translate(Vector3.back*speed);
	}		
	#endregion
}
