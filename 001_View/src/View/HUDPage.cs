/*
 * Keeps a single HUDPage as a static instance, destroying later copies in Awake, and exposes a
 * public parent Transform.
 */
using config;
using UnityEngine;
using util;

namespace View
{
    public class HUDPage:UIViewBase
    {
        public static HUDPage instance;

        public Transform parent;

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
