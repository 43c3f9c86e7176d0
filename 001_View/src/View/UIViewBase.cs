/*
 * Base for pooled UI pages. CloseUI returns the page to the pool at once. ShowWindow and
 * HideWindow instead run a scale-and-fade tween and call an optional callback when the scale tween
 * ends; HideWindow despawns the page before that callback. Subclasses override InitUI, and may
 * replace either animation.
 */
using UnityEngine;
using util;

namespace View
{
    public class UIViewBase : MonoBehaviour
    {
        private int depth;

        public int Depth
        { 
            get { return this.depth; }
            set { this.depth = value; }
        }

        public virtual void InitUI()
        {
        }

        public virtual void CloseUI()
        {
            // Despawns at once with no quit animation.
            SingletonObject< Game >.instance.uiPoolMgr.PoolDespawn( this.transform );
        }

        public virtual void ShowWindow( functional action = null)
        {
            EnterAnimation(
                onComplete: ()=>
                    {
                    if ( action != null )
                    {
                        action();
                    }
                }
            );
        }

        public virtual void HideWindow( functional action = null)
        {
            QuitAnimation(
                onComplete: ()=>
                    {
                    // The page goes back to the pool before the caller's action runs.
                    SingletonObject< Game >.instance.uiPoolMgr.PoolDespawn( this.transform );
                    if ( action != null )
                    {
                        action();
                    }
                }
            );
        }

        public virtual void EnterAnimation( EventDelegate.Callback onComplete )
        {
            // 添加方法动画
            transform.localScale = Vector3.one * 0.9f;
            // 图片缩放
            var Window = TweenScale.Begin(this.gameObject, 0.3f, Vector3.one);
            Window.method          = UITweener.Method.Linear;
            // The scale tween runs 0.3 s from 0.9. Its curve passes above 1 at 80% of the tween
            // and settles at 1, giving a slight overshoot before full size.
            Window.animationCurve = new AnimationCurve(new Keyframe(0f , 0.9f , 0f , 0f),new Keyframe(0.8f , 1.2f , 0f , 0f),new Keyframe(1f , 1f , 0f , 0f));

            // 添加透明动画
            base.gameObject.GetComponent< UIPanel >().alpha = 0;
            // Needs a UIPanel on the same object. The fade from 0 to 1 takes 0.2 s, and completion
            // hangs on the longer scale tween; EventDelegate.Set replaces any earlier finish
            // handler.
            var Alphafra = TweenAlpha.Begin(this.gameObject , 0.2f , 1f);

            // 完成委托添加 ;
            EventDelegate.Set(Window.onFinished ,onComplete);
        }

        public virtual void QuitAnimation( EventDelegate.Callback onComplete )
        {
            // 添加方法动画
            transform.localScale = Vector3.one;
            // 图片缩放
            var Window = TweenScale.Begin(this.gameObject, 0.2f, Vector3.one * 0.9f);

            // 添加透明动画
            base.gameObject.GetComponent< UIPanel >().alpha = 1;
            // Scale shrinks to 0.9 in 0.2 s while alpha fades over 0.3 s. The callback, and the
            // despawn in HideWindow, fire when the scale tween ends, before the fade completes.
            var Alphafra = TweenAlpha.Begin(this.gameObject , 0.3f , 0f);

            // 完成委托添加 ;
            EventDelegate.Set(Window.onFinished ,onComplete);
        }
    }
}
