/*
 * A row in the language list. It stores a language string, shows it as the label text, and marks
 * selection by switching the background between sprites bg5 and bg4.
 */
using UnityEngine;

namespace View
{
    public class LanguageButton : MonoBehaviour
    {

        public UILabel languageLabel = null;
        public UISprite bg = null;

        private string language;

        public string Language
        {
            get { return language; }
            set { language = value; }
        }

        public void InitButton(string language)
        {
            this.language = language;
            languageLabel.text = this.language;
        }

        public void Selected()
        {
            bg.spriteName = "bg5";
        }

        public void UnSelected()
        {
            bg.spriteName = "bg4";
        }
    }
}
