using UnityEngine;

namespace core
{
    /// <summary>
    /// Map-grid layout of a battle map: the camera that shows it, the grid size in cells, and the
    /// terrain UV corners of the grid area and of the part shown on screen.
    /// </summary>
    public class MapUIData : MonoBehaviour
    {
        public Camera camera;
        public int row;
        public int column;
        public Vector2 left_bottom_uv;
        public Vector2 right_top_uv;
        public Vector2 show_right_top_uv;
    }
}
