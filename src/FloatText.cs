/*
 * Shows Text through the worldText object's GUIText and destroys its own object LifeTime seconds
 * after Start. When Position3D is set, Start converts the world position to screen coordinates.
 */
using System;
using UnityEngine;

[Serializable]
public class FloatText : MonoBehaviour
{
    public string Text = string.Empty;
    public float LifeTime = 1.0f;
    public bool FadeEnd;
    public bool Position3D;
    public Vector2 Position;
    private float alpha = 1.0f;
    private float timeTemp;
    public GameObject worldText;

    public virtual void Start()
    {
        this.timeTemp = Time.time;
        UnityEngine.Object.Destroy(this.gameObject, this.LifeTime);
        this.worldText.guiText.text = this.Text;

        if (this.Position3D)
        {
            var viewpos = Camera.main.WorldToScreenPoint(this.transform.position);
            // Screen y counts up from the bottom, so subtracting it from Screen.height measures
            // from the top: 720 - 100 = 620.
            this.Position = new Vector2(viewpos.x, Screen.height - viewpos.y);
        }
    }

    public virtual void Update()
    {
    }
}
