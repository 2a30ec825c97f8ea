/*
 * Turns this object every frame to face the object named "Main Camera", which is looked up once at
 * start.
 */
using System;
using UnityEngine;

[Serializable]
public class FacingPlane : MonoBehaviour
{
    public Transform facingObj;

    public virtual void Start()
    {
        this.facingObj = GameObject.Find("Main Camera").transform;
    }

    public virtual void Update()
    {
        this.transform.LookAt(this.facingObj);
    }
}
