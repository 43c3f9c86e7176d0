/*
 * Singleton loading-bar page that animates toward a target percentage. Callers set ToProgress as a
 * value from 0 to 100. FixedUpdate then moves the displayed value up by one per fixed step until
 * it passes the target. Once the displayed value goes past 100, the page deactivates itself.
 */
using UnityEngine;

namespace View
{
    public class BattleResourceLoadingPage : UIViewBase
    {
        public static BattleResourceLoadingPage instance;

        //**********************************UI控件********************************
        public UISlider loadingBar;

        /// <summary>
        /// 目标进度
        /// </summary>
        private float toProgress;
        public float ToProgress
        {
            get { return toProgress; }
            set
            {
                this.toProgress = value;
            }
        }

        /// <summary>
        /// 显示加载进度
        /// </summary>
        private int displayProgress;
        //************************************************************************
        void Awake()
        {
            // A second instance destroys its own GameObject, so the static instance always refers
            // to the first page that woke.
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
        }

        void Start()
        {
            toProgress = 0.0f;
            displayProgress = 0;
        }

        void FixedUpdate()
        {
            // With ToProgress 100, the bar shows 0 through 100 and the counter reaches 101; on the
            // next step the else branch hides the page. With ToProgress 50, the counter stops at
            // 51 and waits for a higher target.
            if (displayProgress <= toProgress)
            {
                SetLoadingPercentage(displayProgress);
                displayProgress++;
            }
            else if (displayProgress > 100)
            {
                NGUITools.SetActive(this.gameObject, false);
            }
        }

        /// <summary>
        /// 设置加载进度
        /// </summary>
        /// <param name="displayProgress"></param>
        private void SetLoadingPercentage(int displayProgress)
        {
            // For example, a displayProgress of 37 gives a slider value of 0.37.
            loadingBar.value = displayProgress / 100.0f;
        }
    }
}
