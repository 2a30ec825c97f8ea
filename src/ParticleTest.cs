using UnityEngine;

public class ParticleTest : MonoBehaviour {

	public GameObject parentPrefab;
	public ParticleSystem beam;
	
	// Use this for initialization
	void Start () {
		// Needs parentPrefab to carry a ParticleSystem, else beam is null and the Stop call
		// throws.
		beam = (ParticleSystem)parentPrefab.GetComponent(typeof(ParticleSystem));
		beam.Stop();
		beam.Clear();
	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame the button is held.
		if(Input.GetMouseButton(0))
		{
			beam.Play();
		}
		
		if(Input.GetMouseButtonUp(0)){
			
			beam.Stop();
			beam.Clear();
		}
		
	}
}
