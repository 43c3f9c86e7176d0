// Stand-in for NGUI's helpers: NGUITools (children, activation), NGUIMath (widget bounds), NGUIText (markup),
// RealTime (the unscaled clock) and Localization (a key -> text table per language, read from Resources "Localization").
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
    // Screen size in pixels for the camera's sides (no display here).
    public static Vector2 screenSize = new Vector2(1280f, 720f);

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }
        return go;
    }

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }

    // Activating in compatibility mode also activates the children when all of them are inactive.
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (!go) return;
        if (state) Activate(go.transform, compatibilityMode); else go.SetActive(false);
    }

    static void Activate(Transform t, bool compatibilityMode)
    {
        t.gameObject.SetActive(true);
        if (!compatibilityMode) return;
        foreach (Transform child in t) if (child.gameObject.activeSelf) return;
        foreach (Transform child in t) Activate(child, true);
    }

    public static void SetActiveChildren(GameObject go, bool state)
    {
        foreach (Transform child in go.transform)
            if (state) Activate(child, true); else child.gameObject.SetActive(false);
    }

    // The world points at the middle of the left, top, right and bottom screen edges.
    public static Vector3[] GetSides(Camera cam)
    {
        float w = screenSize.x, h = screenSize.y;
        return new[]
        {
            cam.ScreenToWorldPoint(new Vector3(0f, h * 0.5f)), cam.ScreenToWorldPoint(new Vector3(w * 0.5f, h)),
            cam.ScreenToWorldPoint(new Vector3(w, h * 0.5f)), cam.ScreenToWorldPoint(new Vector3(w * 0.5f, 0f)),
        };
    }
}

public static class NGUIMath
{
    // The box around the active widgets under trans (their width and height about their centre), in trans's space.
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            float x = w.width * 0.5f, y = w.height * 0.5f;
            foreach (Vector3 corner in new[] { new Vector3(-x, -y), new Vector3(x, y), new Vector3(-x, y), new Vector3(x, -y) })
            {
                Vector3 p = trans.InverseTransformPoint(w.transform.TransformPoint(corner));
                if (!any) { min = max = p; any = true; continue; }
                min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
                max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}

public static class NGUIText
{
    static readonly Regex symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuc]|/?sub|/?sup|/?url(?:=[^\]]*)?)\]");

    // The text without NGUI's markup ([ff0000], [-], [b], [/b], [url=...], ...).
    public static string StripSymbols(string text) { return text == null ? null : symbols.Replace(text, ""); }
}

public class RealTime : MonoBehaviour
{
    public static float time { get { return Time.realtimeSinceStartup; } }
}

// The table is the CSV text asset "Localization": a header "KEY,<language>,<language>,..." and one row per key.
// The chosen language is kept in PlayerPrefs ("Language").
public static class Localization
{
    static string[] mLanguages;
    static Dictionary<string, string[]> mDictionary;

    public static string[] knownLanguages { get { Load(); return mLanguages; } }

    public static string language
    {
        get { return PlayerPrefs.GetString("Language"); }
        set { PlayerPrefs.SetString("Language", value); }
    }

    // The key's text in the current language (the first language's when that is empty), else the key.
    public static string Get(string key)
    {
        Load();
        if (key == null || !mDictionary.TryGetValue(key, out string[] vals) || vals.Length == 0) return key;
        int index = System.Array.IndexOf(mLanguages, language);
        string s = index >= 0 && index < vals.Length ? vals[index] : null;
        return string.IsNullOrEmpty(s) ? vals[0] : s;
    }

    static void Load()
    {
        if (mDictionary != null) return;
        LoadCSV(Resources.Load<TextAsset>("Localization"));
    }

    // Replaces the table with the CSV asset's (an empty table when there is no asset).
    public static bool LoadCSV(TextAsset asset)
    {
        byte[] bytes = asset != null ? asset.bytes : new byte[0];
        mLanguages = new string[0];
        mDictionary = new Dictionary<string, string[]>();
        List<List<string>> rows = ReadCSV(Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'));
        if (rows.Count == 0 || rows[0].Count < 2) return false;
        mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
        for (int i = 1; i < rows.Count; i++)
            if (rows[i].Count > 1 && rows[i][0].Length > 0) mDictionary[rows[i][0]] = rows[i].GetRange(1, rows[i].Count - 1).ToArray();
        return true;
    }

    // Comma-separated fields; a quoted field may hold commas, line breaks and doubled quotes.
    static List<List<string>> ReadCSV(string text)
    {
        List<List<string>> rows = new List<List<string>>();
        List<string> row = new List<string>();
        StringBuilder field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"') field.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                else quoted = false;
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { row.Add(field.ToString()); field.Clear(); }
            else if (c == '\n' || c == '\r')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                row.Add(field.ToString());
                field.Clear();
                rows.Add(row);
                row = new List<string>();
            }
            else field.Append(c);
        }
        if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); rows.Add(row); }
        return rows;
    }
}
