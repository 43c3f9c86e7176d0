// Stand-in for NGUI's input components (UIEventListener, UIButton, UIToggle, UIProgressBar, UISlider, UIInput, UIPopupList,
// UIPlaySound, UIDragScrollView): they receive the OnPress/OnClick/OnDrag messages UICamera sends and run their callbacks.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public VoidDelegate onDragStart;
    public VoidDelegate onDragEnd;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    void OnDragStart() { if (onDragStart != null) onDragStart(gameObject); }
    void OnDragEnd() { if (onDragEnd != null) onDragEnd(gameObject); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UIButton : MonoBehaviour
{
    public static UIButton current;
    public GameObject tweenTarget;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    // A button is enabled while the component and its collider are.
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value; else enabled = value;
        }
    }

    void Awake() { if (tweenTarget == null) tweenTarget = gameObject; }

    /// <summary>
    /// Only onClick runs here; NGUI's UIButton also tints tweenTarget for its hover, pressed and
    /// disabled states, which this stub never does.
    /// </summary>
    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class UIToggle : MonoBehaviour
{
    public static UIToggle current;
    static readonly List<UIToggle> list = new List<UIToggle>();

    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mIsActive, mStarted;

    // Before Start the value is only remembered; after it, a change notifies onChange. Toggles of one group are radio buttons.
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else if (group == 0 || value) Set(value);
        }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void Start()
    {
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    /// <summary>
    /// No checkmark sprite or animation shows the state here; only value and onChange reflect it.
    /// </summary>
    void OnClick() { if (enabled) value = !value; }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (state && group != 0)
            foreach (UIToggle t in list.ToArray()) if (t != this && t.group == group) t.Set(false);
        mIsActive = state;
        EventDelegate.Execute(onChange, ref current, this);
    }
}

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue == val) return;
            mValue = val;
            EventDelegate.Execute(onChange, ref current, this);
        }
    }
}

/// <summary>
/// Adds nothing to UIProgressBar, so pressing or dragging never changes value, whereas an NGUI
/// slider follows the pointer.
/// </summary>
public class UISlider : UIProgressBar
{
}

/// <summary>
/// Keyboard input never reaches this stub: value changes only when code sets it, with no validation
/// or character limit, and Submit runs only when called.
/// </summary>
public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public UILabel label;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    string mValue = "";

    // The typed text; the label shows it.
    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            EventDelegate.Execute(onChange, ref current, this);
        }
    }

    public void Submit()
    {
        EventDelegate.Execute(onSubmit, ref current, this);
    }
}

/// <summary>
/// No list opens on a click here, so the selection changes only when code sets value.
/// </summary>
public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;
    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string mSelectedItem;

    // The selected item; choosing another one notifies onChange.
    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            EventDelegate.Execute(onChange, ref current, this);
        }
    }

    void Start()
    {
        string s = mSelectedItem;
        mSelectedItem = null;
        if (!string.IsNullOrEmpty(s)) value = s;
        else if (items.Count > 0) value = items[0];
    }
}

public class UIPlaySound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;

    void OnClick()
    {
        if (!enabled || audioClip == null) return;
        AudioSource source = GetComponent<AudioSource>() ?? gameObject.AddComponent<AudioSource>();
        source.volume = volume;
        source.PlayOneShot(audioClip);
    }
}

// Lets a press or drag on an item move the scroll view it sits in.
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void Start() { if (scrollView == null) scrollView = GetComponentInParent<UIScrollView>(); }
    void OnPress(bool pressed) { if (scrollView != null && enabled) scrollView.Press(pressed); }
    void OnDrag(Vector2 delta) { if (scrollView != null && enabled) scrollView.Drag(); }
}
