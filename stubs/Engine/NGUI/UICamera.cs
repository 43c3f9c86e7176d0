// Stand-in for NGUI's UICamera: the event camera of the UI. The host delivers the player's hand through it:
// Tap sends OnPress(true), OnPress(false) and OnClick to the tapped object, Type enters text into a UIInput
// (or sets a UISlider, or picks an item of a UIPopupList), as NGUI does for a touch or the keyboard. Press/Release
// (a hold) and Drag send NGUI's OnPress/OnDragStart/OnDrag/OnDragEnd with Input.mousePosition at the pointer. A touch
// on an object of the main camera's world (not under a UIPanel) also reaches Unity's EventSystem at its screen point,
// and NGUI's hoveredObject is then the world object under the pointer; a touch on a UI widget stops at the widget.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();

    public static GameObject hoveredObject;

    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera c in list)
            {
                Camera cam = c ? c.GetComponent<Camera>() : null;
                if (cam != null && c.isActiveAndEnabled) return cam;
            }
            return Camera.main;
        }
    }

    public static bool isOverUI { get { return hoveredObject != null && !World(hoveredObject); } }

    static GameObject pressed;
    static bool dragged;

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    // A touch reaches an active object whose collider (if it has one) is enabled; returns whether it was delivered.
    public static bool Tap(GameObject go)
    {
        if (!go || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        Press(go);
        Release();
        return true;
    }

    static bool World(GameObject go) { return Camera.main != null && go.GetComponentInParent<UIPanel>() == null; }

    // Where an object is on the screen: through the main camera for the world, the UI camera for a widget.
    static Vector2 ScreenPoint(GameObject go)
    {
        Camera cam = World(go) ? Camera.main : mainCamera;
        return cam != null ? (Vector2)cam.WorldToScreenPoint(go.transform.position) : Vector2.zero;
    }

    static void Point(Vector2 at)
    {
        Input.mousePosition = at;
        GameObject under = pressed && World(pressed) ? EventSystem.Raycast(at) : null;
        hoveredObject = under != null ? under : pressed;
    }

    // The finger goes down on the object (at its screen point) and stays there until Release.
    public static bool Press(GameObject go)
    {
        if (!go || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        Release();
        pressed = go;
        dragged = false;
        Vector2 at = ScreenPoint(go);
        Point(at);
        if (World(go)) EventSystem.Down(at);
        go.SendMessage("OnPress", true);
        return true;
    }

    // The finger moves to the screen point of another object in two steps, as a drag over two frames does.
    public static bool Drag(GameObject from, GameObject to)
    {
        if (!to || !Press(from)) return false;
        Vector2 a = ScreenPoint(from), b = ScreenPoint(to);
        foreach (Vector2 at in new Vector2[] { Vector3.Lerp(a, b, 0.5f), b })
        {
            Point(at);
            if (World(from)) EventSystem.Move(at);
            if (!dragged) from.SendMessage("OnDragStart");
            dragged = true;
            from.SendMessage("OnDrag", (Vector2)((Vector3)at - a));
            a = at;
        }
        Release();
        return true;
    }

    // The finger lifts: NGUI's OnDragEnd after a drag, OnPress(false), OnClick unless dragged; the EventSystem's up.
    public static void Release()
    {
        GameObject go = pressed;
        pressed = null;
        if (!go) return;
        if (dragged) go.SendMessage("OnDragEnd");
        go.SendMessage("OnPress", false);
        if (World(go)) EventSystem.Up();
        if (!dragged) go.SendMessage("OnClick");
    }

    // Typing into an input sets its value (onChange) and submits it (onSubmit); on a slider a number (0 to 1) sets its
    // value, as dragging its thumb would; on a popup list it selects the item.
    public static bool Type(GameObject go, string text)
    {
        if (!go || !go.activeInHierarchy) return false;
        UIInput input = go.GetComponent<UIInput>();
        if (input != null)
        {
            hoveredObject = go;
            input.value = text;
            input.Submit();
            return true;
        }
        UIProgressBar bar = go.GetComponent<UIProgressBar>();
        if (bar != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float v))
        {
            bar.value = v;
            return true;
        }
        UIPopupList popup = go.GetComponent<UIPopupList>();
        if (popup == null || !popup.items.Contains(text)) return false;
        popup.value = text;
        return true;
    }
}
