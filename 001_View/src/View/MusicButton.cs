/*
 * Checkbox that toggles background music and reads its starting state from the MusicAudio player
 * preference.
 */
using UnityEngine;
using util;

namespace View
{
	public class MusicButton : MonoBehaviour
	{
		public GameObject check;

		void Awake()
		{
			float flag = PlayerPrefs.GetFloat("MusicAudio", 1.0f);
			// Only an exact 1 or 0 changes the check; any other stored value keeps its scene
			// state.
			if (flag == 1.0f)
			{
				NGUITools.SetActive(check, true);
			}
			else if(flag == 0.0f)
			{
				NGUITools.SetActive(check, false);
			}
		}

		public void SetAudio()
		{
			NGUITools.SetActive(check, !check.activeSelf);
			if (check.activeSelf)
			{
                SingletonObject<Game>.instance.audioObject.SetMusicVolume(true);
			}
			else
			{
                SingletonObject<Game>.instance.audioObject.SetMusicVolume(false);
			}
		}

	}
}
