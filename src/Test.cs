/*
 * Empty scene running only the base GUI setup; Update does nothing.
 */
using UnityEngine;

public class Test : MScene {
    protected override void InitGui() {
        base.InitGui();
    }

    void Update() {

    }
}
