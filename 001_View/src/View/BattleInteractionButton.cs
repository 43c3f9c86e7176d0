/*
 * Attaches a public integer index to a game object and has no behaviour of its own.
 */
using UnityEngine;

namespace View
{
    public class BattleInteractionButton : MonoBehaviour
    {
        public int index;
    }
}
