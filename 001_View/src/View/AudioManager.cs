/*
 * Puts an audio listener and two audio sources on this object: a looping music source and a sound
 * source for effects. Volumes are saved in PlayerPrefs under "MusicAudio" and "SoundAudio". They
 * are read in Start and rewritten by the setters, which either take the current progress bar's
 * value or switch fully on or off. Clips are loaded from Resources by folder: background music,
 * effects and skills.
 */
using UnityEngine;
using System.Collections;

namespace View
{
    public class AudioManager : MonoBehaviour
    {
        private AudioSource m_MusicAudioMgr;

        public AudioSource MusicAudioMgr
        {
            get { return m_MusicAudioMgr; }
        }

        private AudioSource m_SoundAudioMgr;

        void Awake()
        {
            // The sources are created in Awake, so play calls made from other components' Start
            // find them ready. Saved volumes are applied later, in Start.
            gameObject.AddComponent<AudioListener>();

            m_MusicAudioMgr = gameObject.AddComponent<AudioSource>();
            m_MusicAudioMgr.bypassEffects = true;
            m_MusicAudioMgr.loop = true;

            m_SoundAudioMgr = gameObject.AddComponent<AudioSource>();
        }

        void Start()
        {
            // These defaults apply only until a value has been saved: 0.2 for music and 1 for
            // sound.
            m_MusicAudioMgr.volume = PlayerPrefs.GetFloat("MusicAudio", 0.2f);
            m_SoundAudioMgr.volume = PlayerPrefs.GetFloat("SoundAudio", 1f);
        }

        /// <summary>
        /// 播放某个背景音乐
        /// </summary>
        /// <param name="fileName"></param>
        public void PlayBG(string fileName)
        {
            m_MusicAudioMgr.clip = Resources.Load("Audio/Source/BGMusic/" + fileName) as AudioClip;
            m_MusicAudioMgr.Play();
        }

        public void StopBG()
        {
            m_MusicAudioMgr.Stop();
        }

        /// <summary>
        /// 播放某个单文件音乐
        /// </summary>
        /// <param name="clipName"></param>
        public void PlayEffect(string clipName)
        {
            var clip = Resources.Load<AudioClip>("Audio/Source/EffectMusic/" + clipName);
            if (clip == null)
            {
                Debug.LogError("[AudioManager.PlayEffect] clip" + "Audio/Source/EffectMusic/" + clipName + " not found .");
                return;
            }
            Play(clip);
        }


        public void PlaySkill(string clipName)
        {
            var clip = Resources.Load<AudioClip>("Audio/Source/Skill/" + clipName);
            if (clip == null)
            {
                Debug.LogError("[AudioManager.PlaySkill] clip" + "Audio/Source/Skill/" + clipName + " not found .");
                return;
            }
            Play(clip);
        }

        /// <summary>
        /// PlayOneShot lets several effects overlap on the sound source. OnlyPlay instead replaces
        /// the source's clip, which cuts off whatever OnlyPlay started before.
        /// </summary>
        public void Play(AudioClip clip)
        {
            m_SoundAudioMgr.PlayOneShot(clip);
        }


        public void OnlyPlay(AudioClip clip)
        {
            m_SoundAudioMgr.clip = clip;
            m_SoundAudioMgr.Play();
        }

        /// <summary>
        /// Loads the clip by its full Resources path, plays it through OnlyPlay and waits a fifth
        /// of its length, e.g. 0.4 s for a 2 s clip. If loading fails, it logs and ends at once.
        /// </summary>
        public IEnumerator WattingPlayEnd(string path)
        {
            AudioClip clip = Resources.Load(path) as AudioClip;
            if (clip == null)
            {
                Debug.LogError("[AudioManager.WattingPlayEnd] can not found audio clip " + path);
                yield break;
            }
            OnlyPlay(clip);
            yield return new WaitForSeconds(clip.length * 0.2f);
        }

        public void SetMusicVolume()
        {
            // Takes the value from UIProgressBar.current. When that is null, neither the saved
            // volume nor the source changes.
            if (UIProgressBar.current != null)
            {
                PlayerPrefs.SetFloat("MusicAudio", UIProgressBar.current.value);
                // The volume is read back from the PlayerPrefs entry just written, so the source
                // and the saved value stay equal.
                m_MusicAudioMgr.volume = PlayerPrefs.GetFloat("MusicAudio", 1f);
            }
        }

		public void SetMusicVolume(bool open)
		{
			// Switching on sets full volume 1, not any earlier slider value. Switching off stores
			// 0.
			if(open)
			{
				PlayerPrefs.SetFloat("MusicAudio", 1f);
			}
			else
			{
				PlayerPrefs.SetFloat("MusicAudio", 0);
			}
			m_MusicAudioMgr.volume = PlayerPrefs.GetFloat("MusicAudio", 1f);
		}

        public void SetSoundVolume()
        {
            if (UIProgressBar.current != null)
            {
                PlayerPrefs.SetFloat("SoundAudio", UIProgressBar.current.value);
                m_SoundAudioMgr.volume = PlayerPrefs.GetFloat("SoundAudio", 1f);
            }
        }

		public void SetSoundVolume(bool open)
		{
			if(open)
			{
				PlayerPrefs.SetFloat("SoundAudio", 1f);
			}
			else
			{
				PlayerPrefs.SetFloat("SoundAudio", 0);
			}
			m_SoundAudioMgr.volume = PlayerPrefs.GetFloat("SoundAudio", 1f);
		}
    }
}
