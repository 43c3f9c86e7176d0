/*
 * Holds a single public integer, no, on its object.
 */
using UnityEngine;

namespace View
{
    public class TeamTabButton : MonoBehaviour
    {
        public int no;
    }
}
