/*
 * Shows a tombstone object on request and deactivates its own GameObject when the finish call
 * arrives.
 */
using UnityEngine;

namespace View
{
    public class HeroDeathService : MonoBehaviour
    {
        public GameObject tombstone;

        public void SetTombstone()
        {
            tombstone.SetActive(true);
        }

        public void OnFinish()
        {
            gameObject.SetActive(false);
        }
    }

}
