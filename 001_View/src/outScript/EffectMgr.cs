/*
 * Holds one shared EffectMgr, which the Instance getter creates on first read and returns on every
 * later read.
 */
using UnityEngine;

namespace outScript
{
    internal class EffectMgr
    {
        private static EffectMgr _instance;
        public EffectMgr()
        {

        }

        public static EffectMgr Instance
        {
            get
            {
                if ( _instance == null )
                {
                    _instance = new EffectMgr();
                }
                return _instance;
            }
        }
    }
}
