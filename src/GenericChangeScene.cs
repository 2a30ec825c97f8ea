/// <summary>
/// Loads the scene named by sceneName (default "Town"), either by itself after a fixed delay or
/// when its GUI texture is touched or clicked. Touches and clicks both run TransitionScene. It
/// flashes the pressed texture, can play a click sound and a fade (each found by object name), then
/// loads the level. With enableAuto, Start runs its own fade and load without waiting for input.
/// </summary>
[System.Serializable]
public class GenericChangeScene : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Index 1 is shown while pressed and index 0 is restored afterwards, so at least two textures
    /// are needed.
    /// </summary>
    public UnityEngine.Texture[] activatebutton;
    public string  sceneName;
    public bool  enableFade;
    public bool  enableSound;
    private bool  spamlock;
    public bool  enableAuto;
    public GenericChangeScene() {
        sceneName = "Town";
    }
    /// <summary>
    /// On the automatic path Start waits 5 s, starts the fade, then allows 2 s for it, so the load
    /// comes about 7 s after Start.
    /// </summary>
    public virtual System.Collections.IEnumerator Start() {
            if((enableAuto))
                {
                yield return new UnityEngine.WaitForSeconds(5);
                var  fadingObj = UnityEngine.GameObject.Find("FadingGeneric").GetComponent("FadingGeneric") as FadingGeneric;
                fadingObj.fadeOn = true;
                fadingObj.StartFade();
                yield return new UnityEngine.WaitForSeconds(2);
                UnityEngine.Application.LoadLevel(sceneName);
                }
        }
    public virtual void Update() {
        if(guiTexture.enabled && (UnityEngine.Input.touchCount > 0))
            {
            for(int touchIndex = 0; touchIndex < UnityEngine.Input.touchCount; touchIndex++)
                {
                var  touch = UnityEngine.Input.GetTouch(touchIndex);
                if((touch.phase == UnityEngine.TouchPhase.Began) && guiTexture.HitTest(touch.position))
                    {
                    // StartCoroutine runs TransitionScene up to its first yield at once. So
                    // spamlock is already set when a second touch in the same loop starts another
                    // copy, and that copy does nothing.
                    StartCoroutine(TransitionScene());
                    }
                }
            }
        }
    public virtual void OnMouseDown() {
        StartCoroutine(TransitionScene());
    }
    public virtual System.Collections.IEnumerator TransitionScene() {
            if(!spamlock)
                {
                // The lock covers only the 0.1 s flash and is released before the sound and fade
                // waits. With both enabled, the load comes 0.1 + 0.5 + 1 = 1.6 s after the press.
                spamlock = true;
                gameObject.guiTexture.texture = activatebutton[1];
                yield return new UnityEngine.WaitForSeconds(0.1f);
                gameObject.guiTexture.texture = activatebutton[0];
                spamlock = false;
                if(enableSound)
                    {
                    var  soundmanagerObj = UnityEngine.GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
                    soundmanagerObj.ClickConfirmSfx();
                    yield return new UnityEngine.WaitForSeconds(0.5f);
                    }
                if(enableFade)
                    {
                    var  fadingObj = UnityEngine.GameObject.Find("FadingGeneric").GetComponent("FadingGeneric") as FadingGeneric;
                    fadingObj.fadeOn = true;
                    fadingObj.StartFade();
                    yield return new UnityEngine.WaitForSeconds(1);
                    }
                UnityEngine.Application.LoadLevel(sceneName);
                }
        }
}
