/*
 * An empty serializable MonoBehaviour that declares no fields or methods.
 */
using UnityEngine;

[System.Serializable]
public class FindNpc : MonoBehaviour
{
}
