/// <summary>
/// Hides the first child of an object tagged Enemy while it overlaps this trigger, and shows it
/// again when it leaves.
/// </summary>
[System.Serializable]
public class HidingStuff : UnityEngine.MonoBehaviour {
    public HidingStuff() {
}
    public virtual void OnTriggerEnter(UnityEngine.Collider collision) {
        if(collision.gameObject.tag == "Enemy")
            {
            // Only the child is deactivated, so the object holding the collider stays active and
            // its exit event can still fire.
            var  dogamedesignObj = collision.transform.GetChild(0).gameObject;
            if(dogamedesignObj != null) { dogamedesignObj.SetActive(false); };
            UnityEngine.Debug.Log("Hit Title!!");
            }
        }
    public virtual void OnTriggerExit(UnityEngine.Collider collision) {
        if(collision.gameObject.tag == "Enemy")
            {
            var  dogamedesignObj = collision.transform.GetChild(0).gameObject;
            if(dogamedesignObj != null) { dogamedesignObj.SetActive(true); };
            UnityEngine.Debug.Log("No hit Title!!");
            }
        }
}
