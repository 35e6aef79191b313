// Stand-in for the Unity engine (not Unity itself): rendering, physics, sound and assets. Nothing is
// drawn or heard; sound is written to the log.
using System;
using System.Linq;

namespace UnityEngine {
    public class Renderer : Component {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Sprite : Object {
        public Bounds bounds;
    }

    public struct Bounds {
        public Vector3 size;
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public class Collider2D : Behaviour {
    }

    public class BoxCollider2D : Collider2D {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Animator : Behaviour {
        public float speed = 1;
    }

    public class AudioSource : Behaviour {
        public float volume = 1;
        public bool isPlaying;

        public void Play() {
            isPlaying = true;
            Console.WriteLine(name + " plays at volume " + volume);
        }

        public void Pause() {
            isPlaying = false;
        }
    }

    /// <summary>An orthographic camera looking down the z axis.</summary>
    public class Camera : Behaviour {
        public float orthographicSize = 5;

        public static Camera main {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) {
            float unit = orthographicSize * 2 / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * unit,
                               c.y + (position.y - Screen.height / 2f) * unit, c.z + position.z);
        }
    }

    public class TextAsset : Object {
        public string text;
    }

    /// <summary>Stands for the native ads bridge, which is not rebuilt: a static call is written to the log.</summary>
    public class AndroidJavaObject : IDisposable {
        private string className;

        public AndroidJavaObject(string className, params object[] args) {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args) {
            Console.WriteLine(className + "." + methodName);
        }

        /// <summary>Holds no native reference here, so there is nothing to release.</summary>
        public void Dispose() {
        }
    }
}
