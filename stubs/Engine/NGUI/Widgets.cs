// Stand-in for NGUI's widgets and panels (UIRect, UIWidget, UILabel, UISprite, UITexture, UIPanel, UIAtlas, UITextList,
// TypewriterEffect): they keep the values set on them (text, sprite name, color, alpha, depth, size); nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
    public virtual float alpha { get; set; } = 1f;
    public Transform anchorTarget;

    public void SetAnchor(Transform t) { anchorTarget = t; }
}

public class UIDrawCall
{
    public delegate void OnRenderCallback(Material mat);
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;
    public UIDrawCall.OnRenderCallback onRender;
    Material mMaterial;
    Texture mTexture;

    public override float alpha { get { return color.a; } set { color.a = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }
    public virtual Material material { get { return mMaterial; } set { mMaterial = value; } }
    public virtual Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), Mathf.Round(p.z));
    }
}

public class UILabel : UIWidget
{
    public string text = "";
    public int maxLineCount;
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount = 1f;
}

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas;
    public string spriteName;
}

// The draw call renders the texture's material each frame; onRender gets that material.
public class UITexture : UIBasicSprite
{
    void LateUpdate()
    {
        if (onRender != null && material != null) onRender(material);
    }
}

public class UIPanel : UIRect
{
    public int depth;
    public string sortingLayerName;
    public Vector2 clipOffset;
    public Vector2 clipSize;

    // The clipped area's size, or the screen's for a panel that does not clip.
    public Vector2 GetViewSize() { return clipSize.x > 0f && clipSize.y > 0f ? clipSize : NGUITools.screenSize; }
}

public class UISpriteData
{
    public string name;
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        foreach (UISpriteData s in spriteList) if (s.name == name) return s;
        return null;
    }
}

// Chat history: each added line becomes a paragraph of the text label.
public class UITextList : MonoBehaviour
{
    public UILabel textLabel;
    public int paragraphHistory = 100;
    readonly List<string> mParagraphs = new List<string>();

    public void Add(string text)
    {
        mParagraphs.Add(text);
        if (mParagraphs.Count > paragraphHistory) mParagraphs.RemoveAt(0);
        if (textLabel != null) textLabel.text = string.Join("\n", mParagraphs.ToArray());
    }
}

// Types a label's text out letter by letter; the stand-in shows the whole text at once and runs onFinished when the
// last letter would have been typed (charsPerSecond).
public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float mTyped; // seconds typed while enabled; -1 once finished

    void Update()
    {
        if (!enabled || mTyped < 0) return;
        mTyped += Time.deltaTime;
        if (mTyped * charsPerSecond < GetComponent<UILabel>().text.Length) return;
        mTyped = -1;
        EventDelegate.Execute(onFinished);
    }
}
