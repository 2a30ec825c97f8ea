/*
 * Pulses textPrefab's scale once per call to ScaleStart. It grows by 0.1 on x and y each frame
 * until x reaches maxValue. It then shrinks by 0.1 per frame while x is above zero. Once x is at
 * or below both zero and minValue, it snaps back to the default scale and accepts the next
 * ScaleStart.
 */
using UnityEngine;

[System.Serializable]
public class ScaleUpDown : MonoBehaviour {
	public GameObject textPrefab;
	
	public float maxValue;
	public float minValue;
	
	public bool scaleUp;
	public bool scaleDown;
	
	public float defxValue = 0.5f; //default scale value
	public float defyValue = 0.8f;
	
	public bool startScale = false;
	
	public void Update () {
		if (scaleUp == true) {
			if (textPrefab.transform.localScale.x < maxValue) {
				textPrefab.transform.localScale += new Vector3(0.1f, 0.1f, 0);
			} else {
				scaleDown = true;
				scaleUp = false;
			}
		}
		
		// This runs in the same frame that growth flips to shrinking. While x is above zero,
		// minValue is not consulted.
		if (scaleDown == true) {
			if (textPrefab.transform.localScale.x > 0) {
				textPrefab.transform.localScale -= new Vector3(0.1f, 0.1f, 0);
			} else if (textPrefab.transform.localScale.x <= minValue) {
				textPrefab.transform.localScale = new Vector3(defxValue, defyValue, 0f); //initial scale
				
				scaleDown = false;
				
				startScale = false;
			}
		}
	}
	
	public void ScaleStart(float min, float max) {
		// Calls made while a pulse is running are ignored, and the earlier min and max stay in
		// effect.
		if (startScale == false) {
			minValue = min;
			maxValue = max;
			
			startScale = true;
			scaleUp = true;
		}
	}
}
