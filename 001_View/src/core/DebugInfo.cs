using UnityEngine;

namespace core
{
    /// <summary>
    /// Battle trace: skill casts and the server's log of each battle message.
    /// </summary>
    public class DebugInfo
    {
        public static DebugInfo instance = new DebugInfo();

        public void Log(string info)
        {
            Debug.Log("[DebugInfo] " + info);
        }

        public void BattleOpt(string opt, string log)
        {
            Debug.Log("[DebugInfo] " + opt + ": " + log);
        }
    }
}
