/*
 * Keeps a checkbox mark in step with the sound setting: Awake reads the stored SoundAudio
 * preference, and SetAudio flips the mark and passes its new state to the audio object.
 */
using UnityEngine;
using util;

namespace View
{
    public class SoundButton : MonoBehaviour
    {
        public GameObject check;

        private void Awake()
        {
            float state = PlayerPrefs.GetFloat("SoundAudio", 1.0f);
            // The preference defaults to 1 when unset. Only exactly 1 or 0 changes the mark; any
            // other value leaves it as placed in the scene.
            if (state == 1f)
            {
                NGUITools.SetActive(check, true);
            }
            else if (state == 0f)
            {
                NGUITools.SetActive(check, false);
            }
        }

        public void SetAudio()
        {
            // The mark is flipped first, so its new active state decides which volume call is
            // made.
            NGUITools.SetActive(check, !check.activeSelf);
            if (check.activeSelf)
            {
                SingletonObject<Game>.instance.audioObject.SetSoundVolume(true);
            }
            else
            {
                SingletonObject<Game>.instance.audioObject.SetSoundVolume(false);
            }
        }
    }
}
