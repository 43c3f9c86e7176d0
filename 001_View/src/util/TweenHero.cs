using UnityEngine;

namespace util
{
    /// <summary>
    /// Tweens the flash colour of the hero sprite's material (the red hit flash); the curve takes
    /// it from 'from' towards 'to' and back.
    /// </summary>
    public class TweenHero : UITweener
    {
        public Color from = Color.white;
        public Color to = Color.white;

        private SpriteRenderer _renderer;

        protected override void OnUpdate(float factor, bool isFinished)
        {
            if (_renderer == null)
            {
                _renderer = GetComponent<SpriteRenderer>();
            }
            _renderer.material.SetColor("_FlashColor", Color.Lerp(from, to, factor));
        }
    }
}
