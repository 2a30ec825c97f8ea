// Stand-in for NGUI (the outside UI library): the members CheckInventory calls, doing their plain
// work on transforms.
using UnityEngine;

public static class NGUITools
{
    /// <summary>An instance of the prefab as a child of parent, at the parent's origin and layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)Object.Instantiate(prefab);
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }
}

/// <summary>Lays its children out in a row, one cell apart.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200;

    public void Reposition()
    {
        int i = 0;
        foreach (Transform child in transform) child.localPosition = new Vector3(cellWidth * i++, 0, 0);
    }
}

/// <summary>Scrolls by moving; ResetPosition moves it back to where it started.</summary>
public class UIScrollView : MonoBehaviour
{
    Vector3 start;

    void Awake() => start = transform.localPosition;

    public void ResetPosition() => transform.localPosition = start;
}
