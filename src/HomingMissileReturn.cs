public partial class HomingMissile {
    /// <summary>
    /// Explodes where it is, then is parked at startTarget and deactivated for reuse; its collider
    /// stays on, as nothing turns it back on when the boss sends it again.
    /// </summary>
    public virtual void BackToStart() {
        explosionFX.transform.position = transform.position;
        UnityEngine.Object.Instantiate(explosionFX);
        gameObject.transform.position = startTarget.position;
        gameObject.SetActive(false);
        timerStart = false;
        }
}
