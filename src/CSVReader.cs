/*
 * Loads a text asset from Resources and turns it into a table of strings, splitting rows on
 * newlines and cells on tabs, then exposes the table through data.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVReader {
    private List<List<string>> _data;
    private string _text;

    /// <summary>
    /// If no asset with this name loads, init is never called and data stays null.
    /// </summary>
    public CSVReader(string assetName) {
        TextAsset target = Resources.Load<TextAsset>(assetName);
        if (target != null) {
            _text = target.text;
            init();
        }
    }

    public List<List<string>> data {
        get {
            return _data;
        }
    }

    void init() {
        string[] lines = _text.Split('\n');
        _data = new List<List<string>>();
        for (int i = 0; i < lines.Length; i++) {
            string[] cells = lines[i].Split('\t');
            _data.Add(new List<string>());
            for (int j = 0; j < cells.Length; j++) {
                _data[i].Add(cells[j]);

                int index;
                while ((index = _data[i][j].LastIndexOf("\n")) >= 0) {
                    _data[i][j] = _data[i][j].Substring(0, index);
                }
                // Each pass cuts the cell at its last carriage return, so repeating until none is
                // left keeps only the text before the first one, e.g. "abc\r" becomes "abc".
                while ((index = _data[i][j].LastIndexOf("\r")) >= 0) {
                    _data[i][j] = _data[i][j].Substring(0, index);
                }
            }
        }
        for (int i = 0; i < _data.Count; i++) {
            for (int j = 0; j < _data[i].Count; j++) {
                // Escaped sequences become real characters only after splitting and trimming, so
                // they survive as cell content.
                _data[i][j] = _data[i][j].Replace("\\n", "\n");
                _data[i][j] = _data[i][j].Replace("\\t", "\t");
            }
        }
    }
}
