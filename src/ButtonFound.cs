/*
 * An empty MonoBehaviour whose only member, Main, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class ButtonFound : MonoBehaviour
{
	public virtual void Main(){}
}
