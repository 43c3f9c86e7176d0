/*
 * Shows a competition rules panel whose only behaviour is closing through the main page service
 * when the block area or close button is tapped; Awake keeps a single instance and destroys any
 * later copy.
 */
using UnityEngine;
using util;

namespace View {
    public class CompetitionRulePage : UIViewBase {
        public static CompetitionRulePage instance = null;
        public UISprite blockArea;
        public GameObject closeButton;

        private void Awake() {
            if (instance != null && instance != this) {
                GameObject.Destroy(gameObject);
            } else {
                instance = this;
            }

            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        private void Start() {
            InitUI();
        }

        public override void InitUI() {
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
        }
    }
}
