using UnityEngine;
using util;

namespace View {
    public class CopyrightDescriptionPage : UIViewBase {
        public static CopyrightDescriptionPage instance = null;

        private void Awake() {
            if (instance != null && instance != this) {
                GameObject.Destroy(gameObject);
            } else {
                instance = this;
            }
        }

        private void Start() {
            InitUI();
        }

        public override void InitUI() {
            
        }
    }
}
