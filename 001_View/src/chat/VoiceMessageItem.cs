/*
 * Shared view for voice bubbles. Start binds the play button, Initialize shows any transcribed
 * text and the duration label, and OnTranslatComplete refreshes the text once a transcript
 * arrives.
 */
using UnityEngine;

namespace chat
{
    public abstract class VoiceMessageItem : MessageItem
    {
        public UILabel content;
        public UILabel voiceInfo;
        public UIButton playButton;

        protected VoiceData _myData = null;
        public override Data data { get { return _myData; } }
        public VoiceData voiceData { get { return _myData; } }
        protected void Start()
        {
            UIEventListener.Get(playButton.gameObject).onClick = PlayVoice;
        }
        public void Initialize(VoiceData data)
        {
            _myData = data;
            // An empty or null transcript leaves the label's existing text unchanged.
            if (!string.IsNullOrEmpty(_myData.content))
            {
                content.text = _myData.content;
            }
            // The duration is followed by a double-quote mark, so 3 seconds shows as 3".
            voiceInfo.text = _GetVoiceSeconds() + "\"";
            _Initialize();
        }
        public void PlayVoice(GameObject obj)
        {
        }

        public void OnPlayVoiceFinished()
        {
        }
        public void OnTranslatComplete()
        {
            content.text = _myData.content;
        }

        float _GetVoiceSeconds()
        {
			return 0;
        }
    }
}
