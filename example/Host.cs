// The host program: it plays Unity's part for the game's scripts. It starts in Menu, lays out each
// scene as Unity would load it from its scene file (Scenes.cs), delivers the input of the commands
// and prints the log.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host {
    public static void Main(string[] args) {
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        Start();
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null) {
            try {
                Run(line);
            } catch (Exception e) {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    private static bool loaded;

    /// <summary>Loads Menu. Numbers are written and read the same way in every language.</summary>
    public static void Start() {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.sceneLoader = delegate(string name) {
            Scenes.Build(name);
            loaded = true;
        };
        Engine.Load("Menu");
        Engine.Frame();
        loaded = false;
    }

    /// <summary>A command that loads a scene ends with the scene's first frame, so it shows started.</summary>
    public static void Run(string line) {
        Command(line);
        if (loaded) Engine.Frame();
        loaded = false;
    }

    static void Command(string line) {
        string[] w = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        switch (w[0]) {
            case "load":
                Application.LoadLevel(w[1]);
                Engine.Frame();
                break;
            case "click":
                Press(Point(w[1]));
                Release();
                break;
            case "drag": {
                Vector3 from = Point(w[1]), to = Point(w[2]);
                int frames = w.Length > 3 ? int.Parse(w[3]) : 10;
                Press(from);
                for (int i = 1; i <= frames; i++) {
                    Input.mousePosition = from + (to - from) * ((float)i / frames);
                    Engine.Frame();
                }
                Release();
                break;
            }
            case "stroke":
                Press(Point(w[1]));
                for (int i = 0; i < int.Parse(w[4]); i++) {
                    Input.mousePosition = Input.mousePosition + new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0);
                    Engine.Frame();
                }
                Release();
                break;
            case "wait":
                Wait(int.Parse(w[1]));
                break;
            case "back":
                Engine.keyDown = KeyCode.Escape;
                Engine.Frame();
                break;
            case "inactive":
                GameObject.Find("CustomResourcesManager").SendMessage("OnApplicationInactive");
                break;
            case "platform":
                Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1]);
                break;
            case "show":
                Console.WriteLine(Show(string.Join(" ", w, 1, w.Length - 1)));
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    public static void Wait(int frames) {
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    /// <summary>An object of the scene by name, the active one first.</summary>
    public static GameObject Find(string name) {
        GameObject go = GameObject.Find(name) ?? Engine.objects.FirstOrDefault(g => g.name == name);
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    /// <summary>The screen point of an object, or of a world point written "x,y".</summary>
    public static Vector3 Point(string target) {
        string[] xy = target.Split(',');
        Vector3 world = xy.Length == 2 ? new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0) : Find(target).transform.position;
        Camera camera = Camera.main;
        float unit = camera.orthographicSize * 2 / Screen.height;
        return new Vector3((world.x - camera.transform.position.x) / unit + Screen.width / 2f,
                           (world.y - camera.transform.position.y) / unit + Screen.height / 2f, 0);
    }

    public static void Press(Vector3 at) {
        Input.mousePosition = at;
        Engine.mouseHeld = true;
        Engine.Frame();
    }

    public static void Release() {
        Engine.mouseHeld = false;
        Engine.Frame();
    }

    public static string Show(string name) {
        GameObject go = Find(name);
        Vector3 p = go.transform.position;
        Vector3 scale = go.transform.localScale;
        string s = string.Format("{0}: {1}, at ({2}, {3}, {4}), scale ({5}, {6})", name,
                                 go.activeInHierarchy ? "active" : "inactive", p.x, p.y, p.z, scale.x, scale.y);
        Renderer r = go.renderer;
        if (r != null)
            s += string.Format(", renderer {0}, layer {1}, order {2}", r.enabled ? "on" : "off", r.sortingLayerName, r.sortingOrder);
        if (r is SpriteRenderer)
            s += ", alpha " + ((SpriteRenderer)r).color.a;
        if (go.GetComponent<MLabel>() != null)
            s += ", text \"" + go.GetComponent<MLabel>().text + "\"";
        if (go.GetComponent<MSlider>() != null)
            s += ", value " + go.GetComponent<MSlider>().value;
        if (go.audio != null)
            s += string.Format(", audio {0}, volume {1}{2}", go.audio.enabled ? "on" : "off", go.audio.volume, go.audio.isPlaying ? ", playing" : "");
        return s;
    }
}
