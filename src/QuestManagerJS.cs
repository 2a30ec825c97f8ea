/*
 * Declares an empty serializable MonoBehaviour that Start above fetches by name.
 */
using UnityEngine;

[System.Serializable]
public class QuestManagerJS : MonoBehaviour {
	
}
