using UnityEngine;

namespace View
{
    /// <summary>
    /// A floating HUD number or word: its text, a colour pair (start/end of the float) and its
    /// alignment; meshFilter is the child that HUDComponent lifts.
    /// </summary>
    public class MeshTextComponent : MonoBehaviour
    {
        public enum HorizontalAlignType
        {
            Left,
            Center,
            Right,
        }

        public MeshFilter meshFilter;
        public Color color1 = Color.white;
        public Color color2 = Color.white;
        public HorizontalAlignType HAlignType = HorizontalAlignType.Center;

        public string Text { get; set; }
    }
}
