// Stand-in for NGUI's layout components (UIGrid, UITable, UIScrollView, UIWrapContent, UICenterOnChild): grids and tables
// place their children in rows and columns in child order, the scroll view moves its panel, the wrap content hands its
// items their data index, and centring on a child reports that child.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public bool repositionNow;

    void Start() { Reposition(); }
    void Update() { if (repositionNow) Reposition(); }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            int line = maxPerLine > 0 ? i / maxPerLine : 0, pos = maxPerLine > 0 ? i % maxPerLine : i;
            if (arrangement == Arrangement.Vertical) { int s = line; line = pos; pos = s; }
            list[i].localPosition = new Vector3(pos * cellWidth, -line * cellHeight, list[i].localPosition.z);
        }
    }
}

public class UITable : MonoBehaviour
{
    public enum Sorting { None, Alphabetic }

    public int columns;
    public Vector2 padding;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    bool mReposition;

    public bool repositionNow { set { mReposition = value; } }

    void Start() { Reposition(); }
    void LateUpdate() { if (mReposition) Reposition(); }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        foreach (Transform t in transform) if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    // Cells as wide as their column's widest child and as tall as their row's tallest, left to right, top down.
    public void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1), rows = (list.Count + cols - 1) / cols;
        Bounds[] bounds = new Bounds[list.Count];
        float[] widths = new float[cols], heights = new float[rows];
        for (int i = 0; i < list.Count; i++)
        {
            bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
            widths[i % cols] = Mathf.Max(widths[i % cols], bounds[i].size.x);
            heights[i / cols] = Mathf.Max(heights[i / cols], bounds[i].size.y);
        }
        float y = 0f;
        for (int r = 0, i = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols && i < list.Count; c++, i++)
            {
                Vector3 b = bounds[i].center, s = bounds[i].size;
                list[i].localPosition = new Vector3(x + padding.x - (b.x - s.x * 0.5f), y - padding.y - (b.y + s.y * 0.5f), list[i].localPosition.z);
                x += widths[c] + padding.x * 2f;
            }
            y -= heights[r] + padding.y * 2f;
        }
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public bool restrictWithinPanel = true;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    bool mDragStarted, mHasStart;
    Vector3 mStartPosition;
    Vector2 mStartOffset;

    void Awake() { Remember(); }

    void Remember()
    {
        if (mHasStart) return;
        mHasStart = true;
        mStartPosition = transform.localPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) mStartOffset = panel.clipOffset;
    }

    public void Press(bool pressed)
    {
        if (pressed || !mDragStarted) return;
        mDragStarted = false;
        if (onDragFinished != null) onDragFinished();
    }

    /// <summary>
    /// Only marks the drag as started and raises onDragStarted once per press; the content does not
    /// follow the pointer, unlike NGUI, where dragging moves the panel.
    /// </summary>
    public void Drag()
    {
        if (mDragStarted) return;
        mDragStarted = true;
        if (onDragStarted != null) onDragStarted();
    }

    // Moves the content: the panel moves one way and its clipping the other, so the view slides over the content.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset = new Vector2(panel.clipOffset.x - relative.x, panel.clipOffset.y - relative.y);
    }

    /// <summary>
    /// Moves at once by delta, with no momentum and no hold within the panel; every movement other
    /// than Horizontal scrolls vertically.
    /// </summary>
    public void Scroll(float delta) { MoveRelative(movement == Movement.Horizontal ? new Vector3(delta, 0f) : new Vector3(0f, -delta)); }

    /// <summary>
    /// Empty here; in NGUI it brings the scroll bars in line with the content.
    /// </summary>
    public void UpdatePosition() { }

    // Back to the start of the content.
    public void ResetPosition()
    {
        Remember();
        transform.localPosition = mStartPosition;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset = mStartOffset;
    }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public int minIndex;
    public OnInitializeItem onInitializeItem;

    void Start() { SortBasedOnScrollMovement(); }

    // Lays the items out one itemSize apart along the scroll direction and hands each its index.
    public void SortBasedOnScrollMovement()
    {
        UIScrollView scroll = GetComponentInParent<UIScrollView>();
        bool horizontal = scroll != null && scroll.movement == UIScrollView.Movement.Horizontal;
        List<Transform> children = new List<Transform>();
        foreach (Transform t in transform) children.Add(t);
        for (int i = 0; i < children.Count; i++)
        {
            Transform t = children[i];
            t.localPosition = horizontal ? new Vector3(i * itemSize, 0f) : new Vector3(0f, -i * itemSize);
            int realIndex = horizontal ? Mathf.RoundToInt(t.localPosition.x / itemSize) : Mathf.RoundToInt(t.localPosition.y / itemSize);
            if (onInitializeItem != null) onInitializeItem(t.gameObject, i, realIndex);
        }
    }
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;
    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    /// <summary>
    /// Only records the target and raises onCenter; the panel does not move, unlike NGUI, which
    /// springs it to centre the target.
    /// </summary>
    public void CenterOn(Transform target)
    {
        if (target == null) return;
        mCenteredObject = target.gameObject;
        if (onCenter != null) onCenter(mCenteredObject);
    }
}
