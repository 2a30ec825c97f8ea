/*
 * Declares an empty serializable MonoBehaviour that can be attached to GameObjects.
 */
using UnityEngine;

[System.Serializable]
public class Quest_KillEnemy : MonoBehaviour {

}
