using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FadingGeneric : MonoBehaviour
{
    public bool fadeOn = true;
    public bool fadeOff;
    public float timer = 0.1f;
    public float speed = 0.3f;
    public float delayTimer = 2.0f;
    public bool fadeText;
    public bool fadeGraphic;
    private bool enableFade;

    public virtual void Awake()
    {
        if (this.guiTexture)
            this.gameObject.guiTexture.enabled = true;
    }

    /// <summary>
    /// Unity runs this as a coroutine, so the first fade step waits delayTimer seconds plus the
    /// remaining 'timer' countdown: 2.0 + 0.1 = 2.1 s by default.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // We give this script the amount of time set by the variable 'delayTimer' before starting the fading process for this gameObject
        yield return new WaitForSeconds(this.delayTimer);

        // After the delay we start the fade
        this.StartFade();
    }

    /// <summary>
    /// Can be called directly; the countdown is not reset, so a later call starts fading at once.
    /// </summary>
    public virtual void StartFade()
    {
        if (this.guiTexture)
            this.gameObject.guiTexture.enabled = true;
        this.enableFade = true;
    }

    public virtual void Update()
    {
        // If the boolean 'enableFade' is 'true' then the script starts the process of Fading
        if (this.enableFade)
        {
            // We count the second using the countdown Dec(Time.deltaTime)
            this.timer -= Time.deltaTime;

            // If the countdown has reach 0 or less then..
            if (this.timer <= 0)
            {
                // Held at zero so later frames go straight to fading.
                this.timer = 0;
                // If both fadeOn and fadeOff are set, both run each frame and their alpha changes
                // cancel out.
                if (this.fadeOn)
                    // FADE ON
                    if (this.fadeGraphic) {
                        // We change the colors of the GameObject gradually as well
                        float alpha = this.gameObject.guiTexture.color.a + (Time.deltaTime * this.speed);
                        // Color is a struct: copy it, change alpha, then assign it back for the
                        // change to take effect.
                        Color color = this.gameObject.guiTexture.color;
                        color.a = alpha;
                        this.gameObject.guiTexture.color = color;
                        // Whe stop the fading process when the alpha reach the value we want
                        // 'fadeOn' will be 'false' and 'enableFade' will be 'false'
                        if (this.gameObject.guiTexture.color.a >= 1)
                        {
                            this.fadeOn = false;
                            this.fadeOff = false;

                            this.gameObject.guiTexture.enabled = true;
                            this.enableFade = false;
                        }
                    }
                    else if (this.fadeText) {
                        // We change the colors of the GameObject gradually as well
                        float alpha = this.gameObject.guiText.color.a + (Time.deltaTime * this.speed);
                        Color color = this.gameObject.guiText.color;
                        color.a = alpha;
                        this.gameObject.guiText.color = color;
                        // Whe stop the fading process when the alpha reach the value we want
                        // 'fadeOn' will be 'false' and 'enableFade' will be 'false'
                        if (this.gameObject.guiText.color.a >= 1)
                        {
                            this.fadeOn = false;
                            this.fadeOff = false;

                            this.gameObject.guiText.enabled = true;
                            this.enableFade = false;
                        }
                    }
                if (this.fadeOff)
                    // FADE OFF
                    if (this.fadeGraphic) {
                        // We change the colors of the GameObject gradually as well
                        float alpha = this.gameObject.guiTexture.color.a - (Time.deltaTime * this.speed);
                        Color color = this.gameObject.guiTexture.color;
                        color.a = alpha;
                        this.gameObject.guiTexture.color = color;
                        // We stop the fading process when the alpha reach the given value
                        // 'fadeOff' will be 'false' and 'enableFade' will be 'false'
                        if (this.gameObject.guiTexture.color.a <= 0)
                        {
                            this.fadeOn = false;
                            this.fadeOff = false;

                            this.gameObject.guiTexture.enabled = false;
                            this.enableFade = false;
                        }
                    }
                    else if (this.fadeText) {
                        // We change the colors of the GameObject gradually as well
                        float alpha = this.gameObject.guiText.color.a - (Time.deltaTime * this.speed);
                        Color color = this.gameObject.guiText.color;
                        color.a = alpha;
                        this.gameObject.guiText.color = color;
                        // We stop the fading process when the alpha reach the given value
                        // 'fadeOff' will be 'false' and 'enableFade' will be 'false'
                        if (this.gameObject.guiText.color.a <= 0)
                        {
                            this.fadeOn = false;
                            this.fadeOff = false;

                            this.gameObject.guiText.enabled = false;
                            this.enableFade = false;
                        }
                    }
            }
        }
    }
}
