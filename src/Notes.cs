/*
 * Holds a free-text Note string on an object; its methods do nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Notes : MonoBehaviour
{
    public String Note;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
