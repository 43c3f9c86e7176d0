// Stand-in for NGUI's UICamera: the event camera of the UI. The host delivers the player's hand through it:
// Tap sends OnPress(true), OnPress(false) and OnClick to the tapped object, Type enters text into a UIInput
// (or sets a UISlider, or picks an item of a UIPopupList), as NGUI does for a touch or the keyboard.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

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

    public static bool isOverUI { get { return hoveredObject != null; } }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    // A touch reaches an active object whose collider (if it has one) is enabled; returns whether it was delivered.
    public static bool Tap(GameObject go)
    {
        if (!go || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;
        hoveredObject = go;
        go.SendMessage("OnPress", true);
        go.SendMessage("OnPress", false);
        go.SendMessage("OnClick");
        return true;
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
