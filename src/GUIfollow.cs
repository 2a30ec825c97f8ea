/*
 * Keeps a GUI text and texture pinned over a world target in viewport coordinates and shows, hides
 * or swaps its arrow by depth. Start hides the element, picks the camera, waits 5 seconds, then
 * shows it and sets starttrack, which gates all the distance logic in Update. The depth in
 * distance is only refreshed when clampToScreen is set.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class GUIfollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
    public bool clampToScreen;
    public float clampBorderSize;
    public bool useMainCamera;
    public Camera cameraToUse;
    private Camera cam;
    private Transform thisTransform;
    private Transform camTransform;
    public float distance;
    public float distance2;
    public float distance3;
    public bool starttrack;
    public Texture[] arrowimage;
    public GUIfollow()
    {
        // Places the anchor one unit above the target.
        offset = Vector3.up;
        clampBorderSize = 0.05f;
        useMainCamera = true;
    }

    public virtual IEnumerator Start()
    {
        gameObject.guiText.enabled = false;
        gameObject.guiTexture.enabled = false;
        thisTransform = transform;
        if (useMainCamera) cam = Camera.main; else cam = cameraToUse;
        camTransform = cam.transform;
        yield return new WaitForSeconds(5);
        gameObject.guiText.enabled = true;
        gameObject.guiTexture.enabled = true;
        starttrack = true;
    }

    public virtual void Update()
    {
        if (clampToScreen)
        {
            // Camera space makes z the depth in front of the camera, x and y the sideways offsets.
            Vector3 relativePosition = camTransform.InverseTransformPoint(target.position + offset);
            distance = relativePosition.z;
            distance2 = relativePosition.x;
            distance3 = relativePosition.y;
            // A target behind the camera gets depth 1, so its projection lands in front instead of
            // mirrored.
            relativePosition.z = Mathf.Max(relativePosition.z, 1f);
            thisTransform.position = cam.WorldToViewportPoint(camTransform.TransformPoint(relativePosition));
            // Example: with border 0.05, x and y are clamped to 0.05 through 0.95 of the screen.
            thisTransform.position = new Vector3(Mathf.Clamp(thisTransform.position.x, clampBorderSize, 1f - clampBorderSize), Mathf.Clamp(thisTransform.position.y, clampBorderSize, 1f - clampBorderSize), thisTransform.position.z);
        }
        else thisTransform.position = cam.WorldToViewportPoint(target.position + offset);
        // Depth above 3 and up to 20 hides the element. Example: 10 hides it, 25 shows it, and 2
        // shows arrowimage[1] with negative line spacing.
        if (!(distance > 20) && !(distance <= 3) && starttrack)
        {
            gameObject.guiText.enabled = false;
            gameObject.guiText.lineSpacing = 1.6f;
            gameObject.guiTexture.enabled = false;
            gameObject.guiTexture.texture = arrowimage[0];
        }
        else
        {
            // Beyond 20 the element is shown, but the texture is left as whichever arrow was last
            // set.
            if (!(distance <= 20) && starttrack)
            {
                gameObject.guiText.enabled = true;
                gameObject.guiTexture.enabled = true;
            }
            else
            {
                // Depth exactly 3 matches none of the three branches, so the display keeps its
                // previous state.
                if (!(distance >= 3) && starttrack)
                {
                    gameObject.guiText.enabled = true;
                    gameObject.guiText.lineSpacing = -1.6f;
                    gameObject.guiTexture.enabled = true;
                    gameObject.guiTexture.texture = arrowimage[1];
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
