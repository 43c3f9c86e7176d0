/*
 * Holds the BuffItem slots of one buff column, assigned in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

namespace View
{
    public class BuffColumn : MonoBehaviour {

        public List<BuffItem> buffItems;
    }
}
