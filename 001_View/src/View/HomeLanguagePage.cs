/*
 * Builds one button per language known to Localization, stacked in a column under parent, and lets
 * a click switch the active language. A check mark follows the chosen row. InitUI creates the rows
 * and preselects the current language. SetLanguage(GameObject) moves the mark and swaps
 * highlights, and SetLanguage(string) writes the choice to Localization.
 */
using UnityEngine;

namespace View
{
    public class HomeLanguagePage : UIViewBase
    {
        public static HomeLanguagePage instance = null;

        public Transform parent = null;
        public UISprite blockArea = null;

        public GameObject closeButton = null;

        public GameObject markCheck = null;

        public GameObject languagePrefab = null;

        /// <summary>
        /// This is the row that is highlighted now. It is un-highlighted when a different row is
        /// chosen.
        /// </summary>
        private LanguageButton languageButtonTmp = null;



        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }
            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        public override void InitUI()
        {
            for (int i = 0, max = Localization.knownLanguages.Length; i < max; ++i)
            {
                GameObject go = GameObject.Instantiate(languagePrefab) as GameObject;
                go.transform.parent = parent;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                Vector3 pos = go.transform.localPosition;
                // Each row sits 105 units below the previous one in parent's local space. For
                // example, index 0 is at y 0 and index 2 is at y -210.
                pos.y -= i * 105;
                go.transform.localPosition = pos;
                LanguageButton lb = go.GetComponent<LanguageButton>();
                lb.InitButton(Localization.knownLanguages[i]);
                UIEventListener.Get(go).onClick = SetLanguage;
                NGUITools.SetActive(go, true);
                if (Localization.knownLanguages[i].Equals(Localization.language))
                {
                    // Preselecting the active language makes the mark and highlight match on open.
                    // It also writes the same language back to Localization.language.
                    SetLanguage(go);
                }
            }
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
        }

        void SetLanguage(GameObject obj)
        {
            Vector3 pos = markCheck.transform.position;
            // Only y is copied, in world space, so the mark keeps its own x and lines up with the
            // clicked row.
            pos.y = obj.transform.position.y;
            markCheck.transform.position = pos;
            LanguageButton lb = obj.GetComponent<LanguageButton>();
            lb.Selected();
            string language = lb.Language;
            SetLanguage(language);
            if (languageButtonTmp != null)
            {
                languageButtonTmp.UnSelected();
            }
            languageButtonTmp = lb;
        }

        void SetLanguage(string language)
        {
            Localization.language = language;
        }
    }
}
