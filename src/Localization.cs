using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Texts by key in the system language. Row 0 of the table is "key" and the language names,
/// English first; each later row is a key and its texts.
/// </summary>
public class Localization {
    private static Localization _instance;

    public int lang;
    private Dictionary<string, List<string>> texts = new Dictionary<string, List<string>>();

    public static Localization instance {
        get {
            if (_instance == null) {
                _instance = new Localization();
            }
            return _instance;
        }
    }

    private Localization() {
        List<List<string>> data = new CSVReader("Localization").data;
        // The texts start in column 1, so a language's code is its column less one. A language
        // that the table lacks gets English.
        lang = data[0].IndexOf(Application.systemLanguage.ToString()) - 1;
        if (lang < 0) {
            lang = 0;
        }
        for (int i = 1; i < data.Count; i++) {
            texts[data[i][0]] = data[i];
        }
    }

    /// <summary>
    /// A missing key gives the key back.
    /// </summary>
    public static string getText(string key) {
        List<string> row;
        if (instance.texts.TryGetValue(key, out row) && instance.lang + 1 < row.Count) {
            return row[instance.lang + 1];
        }
        return key;
    }
}
