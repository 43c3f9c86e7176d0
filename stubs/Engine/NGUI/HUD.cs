// Stand-in for the HUD add-on of NGUI (HUDRoot, HUDText): floating texts shown as labels under the HUDText object,
// each removed when its stay time and its fade (3 s) are over.
using System.Collections.Generic;
using UnityEngine;

public class HUDRoot : MonoBehaviour
{
    public static GameObject go;

    void Awake() { go = gameObject; }
}

public class HUDText : MonoBehaviour
{
    const float fadeTime = 3f;
    readonly List<KeyValuePair<UILabel, float>> mList = new List<KeyValuePair<UILabel, float>>();

    // A number is shown with its sign (a zero is not shown); anything else as its text.
    public void Add(object obj, Color c, float stayDuration)
    {
        string text;
        if (obj is int || obj is float)
        {
            float val = System.Convert.ToSingle(obj);
            if (val == 0f) return;
            text = (val < 0f ? "-" : "+") + Mathf.Abs(val);
        }
        else text = obj == null ? "" : obj.ToString();
        GameObject child = new GameObject("HUDText Label");
        child.transform.SetParent(transform, false);
        UILabel label = child.AddComponent<UILabel>();
        label.text = text;
        label.color = c;
        mList.Add(new KeyValuePair<UILabel, float>(label, Time.time + stayDuration + fadeTime));
    }

    void Update()
    {
        for (int i = mList.Count - 1; i >= 0; i--)
            if (mList[i].Value <= Time.time)
            {
                if (mList[i].Key) Destroy(mList[i].Key.gameObject);
                mList.RemoveAt(i);
            }
    }
}
