using UnityEngine;

/// <summary>
/// onDown runs on press, onClick on release over the button.
/// </summary>
public class MButton : MUIComponent {
    public System.Action<MButton> onDown;
    public System.Action<MButton> onClick;

    void OnMouseDown() {
        if (onDown != null) {
            onDown(this);
        }
    }

    void OnMouseUpAsButton() {
        if (onClick != null) {
            onClick(this);
        }
    }
}
