public partial class HomingMissile {
    /// <summary>
    /// Explodes where it is, then is parked at startTarget and deactivated for reuse, as when its
    /// lifetime runs out.
    /// </summary>
    public virtual void BackToStart() {
        explosionFX.transform.position = transform.position;
        UnityEngine.Object.Instantiate(explosionFX);
        gameObject.collider.enabled = false;
        gameObject.transform.position = startTarget.position;
        gameObject.SetActive(false);
        timerStart = false;
        }
}
