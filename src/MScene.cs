using UnityEngine;
using System.Linq;

/// <summary>
/// Base of every scene's script and every popup. Start builds the GUI, and the Escape key runs
/// OnBackClick.
/// </summary>
public class MScene : MonoBehaviour {
    public GameObject back;

    void Start() {
        InitGui();
    }

    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            OnBackClick();
        }
    }

    protected virtual void InitGui() {
    }

    protected virtual void OnBackClick() {
    }

    private T getComponent<T>(string name) where T : Component {
        GameObject obj = GameObject.Find(name);
        return obj == null ? null : obj.GetComponent<T>();
    }

    protected MButton getButton(string name) {
        return getComponent<MButton>(name);
    }

    protected MLabel getLabel(string name) {
        return getComponent<MLabel>(name);
    }

    protected MSprite getSprite(string name) {
        return getComponent<MSprite>(name);
    }

    protected MSlider getSlider(string name) {
        return getComponent<MSlider>(name);
    }

    protected MSound getSound(string name) {
        return getComponent<MSound>(name);
    }

    /// <summary>
    /// Orders the scene's renderers by depth, the nearest above; their layer names stay.
    /// </summary>
    protected void distribToLayer() {
        Renderer[] renderers = FindObjectsOfType<Renderer>().OrderByDescending(r => r.transform.position.z).ToArray();
        for (int i = 0; i < renderers.Length; i++) {
            renderers[i].sortingOrder = i;
        }
    }
}
