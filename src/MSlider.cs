using UnityEngine;

/// <summary>
/// value runs from 0 to 1. A drag sets it from the pointer's x across the collider and calls
/// onUpdate; setting it in code calls nothing.
/// </summary>
public class MSlider : MUIComponent {
    public float value;
    public System.Action<MSlider> onUpdate;

    void OnMouseDrag() {
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        float width = GetComponent<BoxCollider2D>().size.x * transform.localScale.x;
        value = Mathf.Clamp01((pos.x - transform.position.x) / width + 0.5f);
        if (onUpdate != null) {
            onUpdate(this);
        }
    }
}
