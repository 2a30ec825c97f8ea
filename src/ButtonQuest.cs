/*
 * Declares a button component with no behaviour; its Main is empty.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonQuest : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
