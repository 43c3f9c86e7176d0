/*
 * Loading view that only registers itself as the static instance and destroys the GameObject of
 * any later copy.
 */
using UnityEngine;

namespace View
{
    public class LoadingPage : UIViewBase
    {

        public static LoadingPage instance = null;

        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
        }
    }
}
