using UnityEngine;

namespace View {
    /**
     * 逻辑坐标子系统的逻辑坐标
     */
    public class Entity : MonoBehaviour
    {
        /// <summary>
        /// 物体的宽度
        /// </summary>
        public int width = 1;

        /// <summary>
        /// 物体的高度
        /// </summary>
        public int height = 1;
    }
}
