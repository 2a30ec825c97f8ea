/*
 * Draws two debug buttons. One passes stuntime to the stop calls on testobj's ChaMotor and
 * AiChaController components. The other runs a BerserkerMode coroutine on the CharacterStats of a
 * scene object found by name.
 */
using UnityEngine;

[System.Serializable]
public class ScaleGui : MonoBehaviour {

	public int power;
	public float stuntime;
	public GameObject testobj;

	public ScaleGui()
	{
		power = 10;
		stuntime = 10;
	}

	public void AddForce()
	{
		rigidbody.AddForce(Vector3.up * power);
	}
	
	public void FixedUpdate()
	{
		
	}

	public void OnGUI()
	{
		if (GUI.Button(new Rect(20, 40, 80, 20), "AddForce"))
		{
			ChaMotor tempmove = testobj.GetComponent("ChaMotor") as ChaMotor;
			AiChaController tempattk = testobj.GetComponent("AiChaController") as AiChaController;

			// Attack and movement both stop for the same stuntime, 10 by default.
			tempattk.StopAttack (stuntime);
			tempmove.StopMovement (stuntime);
		}
		if (GUI.Button(new Rect(120, 40, 80, 20), "AddHit"))
		{
			CharacterStats saladinStats = GameObject.Find("Saladin").GetComponent("CharacterStats") as CharacterStats;
			// BerserkerMode returns an enumerator, so this component's StartCoroutine steps it
			// each frame.
			StartCoroutine(saladinStats.BerserkerMode (3));
		}
	}
}
