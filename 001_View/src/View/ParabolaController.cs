using UnityEngine;

namespace View
{
    /// <summary>
    /// A parabolic arc from one point to another that rises height above the straight line at its
    /// middle, sampled by time.
    /// </summary>
    public class ParabolaController
    {
        public static ParabolaController instance = new ParabolaController();

        private Vector3 _from;
        private Vector3 _to;
        private float _height;
        private float _duration;

        public void Init(Vector3 from, Vector3 to, float height, float duration)
        {
            _from = from;
            _to = to;
            _height = height;
            _duration = duration;
        }

        /// <summary>
        /// Time 0 is the start point and time = duration the end point.
        /// </summary>
        public Vector3 GetPointAtTime(float time)
        {
            float t = time / _duration;
            return Vector3.Lerp(_from, _to, t) + Vector3.up * (4 * _height * t * (1 - t));
        }
    }
}
