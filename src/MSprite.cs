using UnityEngine;

/// <summary>
/// width and height are the sprite's unscaled size; scaleX and scaleY are the local scale.
/// </summary>
public class MSprite : MUIComponent {
    public float width {
        get {
            return GetComponent<SpriteRenderer>().sprite.bounds.size.x;
        }
    }

    public float height {
        get {
            return GetComponent<SpriteRenderer>().sprite.bounds.size.y;
        }
    }

    public float scaleX {
        get {
            return transform.localScale.x;
        }
        set {
            Vector3 scale = transform.localScale;
            scale.x = value;
            transform.localScale = scale;
        }
    }

    public float scaleY {
        get {
            return transform.localScale.y;
        }
        set {
            Vector3 scale = transform.localScale;
            scale.y = value;
            transform.localScale = scale;
        }
    }
}
