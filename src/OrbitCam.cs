/*
 * Moves this object every frame to the position held in Data.
 */
using UnityEngine;

[System.Serializable]
public class OrbitCam : MonoBehaviour {
	
	public SphericalVector Data = new SphericalVector(0,0,1);
	
	protected void  Update (){
		gameObject.transform.position = Data.Position;
	}
}
