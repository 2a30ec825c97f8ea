using UnityEngine;
using System.Collections;

/// <summary>
/// On "GameCameraTopDown": shakes the camera around the place it is put each frame.
/// </summary>
[System.Serializable]
public class OrbitCamObj : MonoBehaviour
{
	private Vector3 shakeOffset;
	private float shakeStrength;
	
	/// <summary>
	/// After delay seconds the camera shakes for duration seconds, strength 1 to 3 units.
	/// </summary>
	public virtual IEnumerator ShakeTheCamera(float delay, int strength, float duration)
	{
		yield return new WaitForSeconds(delay);
		shakeStrength = strength;
		yield return new WaitForSeconds(duration);
		shakeStrength = 0;
	}
	
	public virtual void LateUpdate()
	{
		transform.position -= shakeOffset;
		shakeOffset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * shakeStrength * 0.1f;
		transform.position += shakeOffset;
	}
}
