/*
 * Page that exposes a parent transform; Awake stores the newest instance in the static field.
 */
using UnityEngine;

namespace View
{
    public class ProgressBarPage : UIViewBase
    {
        public static ProgressBarPage instance;
        public Transform parent;

        private void Awake()
        {
            instance = this;
        }
    }
}
