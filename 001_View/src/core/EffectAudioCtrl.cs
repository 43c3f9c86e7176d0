using UnityEngine ;
namespace core
{
	public class EffectAudioCtrl : MonoBehaviour
	{
		// Use this for initialization
		void Start ()
		{
			// Needs a BattleHero on the same GameObject whose iconAnimation is available by Start.
			GetComponent < BattleHero>().iconAnimation.OnEffectAudio += OnAudio;
		}

		// Update is called once per frame
		void Update ()
		{

		}

		public void OnAudio (string clipName)
		{
			// Empty clip names are logged and skipped rather than passed to the audio player.
			if (string.IsNullOrEmpty (clipName))
			{
				Debug.LogError ("[EffectAudioCtrl.OnAudio] clip name is empty.");
				return ;
			}
			util.SingletonObject<Game>.instance.audioObject.PlaySkill (clipName);		
		}
	}
}
