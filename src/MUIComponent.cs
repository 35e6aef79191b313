using UnityEngine;

/// <summary>
/// Base of the UI components: alpha is the alpha of the SpriteRenderer's colour.
/// </summary>
public class MUIComponent : MonoBehaviour {
    public float alpha {
        get {
            return GetComponent<SpriteRenderer>().color.a;
        }
        set {
            SpriteRenderer sprite = GetComponent<SpriteRenderer>();
            Color color = sprite.color;
            color.a = value;
            sprite.color = color;
        }
    }
}
