/*
 * Turns the assigned object about its vertical axis while a touch moves over this GUI texture, by
 * one degree per moving touch per frame.
 */
using UnityEngine;

[System.Serializable]
public class ButtonRotateCha : MonoBehaviour
{
	
public GameObject saladinObject;
public bool enableTurnLeft;
public bool enableTurnRight;

// Use this for initialization
public void Start ()
{
	
}

// Update is called once per frame
public void Update ()
{
	if(gameObject.guiTexture.enabled == true && Input.touchCount > 0)
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Moved && gameObject.guiTexture.HitTest(touch.position))
				TransitionScene();	
		}
	}
}

public void TransitionScene()
{
	// Vector3.up adds one degree on Y and Vector3.down subtracts one.
	if(enableTurnLeft)
	saladinObject.transform.Rotate(Vector3.up);
	else if(enableTurnRight)
	saladinObject.transform.Rotate(Vector3.down);
}
}
