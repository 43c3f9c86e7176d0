/*
 * Plays its clip through the game's audio object each time the object is re-enabled, skipping the
 * first enable.
 */
using UnityEngine;
using util;
namespace View
{
    public class AudioService : MonoBehaviour
    {
        public AudioClip audio;
        private bool isStart = false;

        void OnEnable()
        {
            if (isStart && Game.instance != null)
            {
                Game.instance.audioObject.Play(audio);
            }
            if (!isStart)
            {
                isStart = true;
            }
        }
    }
}
