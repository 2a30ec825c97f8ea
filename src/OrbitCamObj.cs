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
	private Vector3 shakenPosition;
	
	/// <summary>
	/// After delay seconds the camera shakes for duration seconds, strength 1 to 3 tenths of a unit.
	/// </summary>
	public virtual IEnumerator ShakeTheCamera(float delay, int strength, float duration)
	{
		yield return new WaitForSeconds(delay);
		shakeStrength = strength;
		yield return new WaitForSeconds(duration);
		shakeStrength = 0;
	}
	
	/// <summary>
	/// Last frame's shake is taken back first, unless the camera was put somewhere else since.
	/// </summary>
	public virtual void LateUpdate()
	{
		if(transform.position == shakenPosition)
			transform.position -= shakeOffset;
		shakeOffset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * shakeStrength * 0.1f;
		transform.position += shakeOffset;
		shakenPosition = transform.position;
	}
}
