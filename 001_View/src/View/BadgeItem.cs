/*
 * Displays one row of the badge list. It fills the icon, localized name and description from the
 * medal config entry for the given id, and marks the row as selected when that id equals the
 * player's current avatar value.
 */
using UnityEngine;

namespace View
{
    public class BadgeItem : MonoBehaviour
    {
        public UISprite icon;
        public UILabel nickName;
        public UILabel describe;
        public UISprite selectIcon;
        public UISprite bg;
        public UIButton selectButton;

        private int badgeId;

        public int BadgeId
        {
            get { return badgeId; }
        }

        void Start()
        {
            UIEventListener.Get(selectButton.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_UpdateBadgeButton;
        }

        public void SetItem(int id)
        {
            badgeId = id;
            config.Medal medal = util.SingletonObject<Game>.instance.configObject.Medal[badgeId];
            icon.spriteName = medal.Icon;
            nickName.text = Localization.Get(medal.Name);
            describe.text = Localization.Get(medal.Des);

            bool isSelect = false;
            if (badgeId == util.SingletonObject<Game>.instance.dataObject.data.avatar)
            {
                isSelect = true;
            }
            // The selected row shows the select icon on its own background and has its button
            // collider disabled, so it cannot be chosen again. Every other row gets the other
            // background and a clickable button.
            if (isSelect)
            {
                bg.spriteName = "bg59";
                NGUITools.SetActive(selectIcon.gameObject, true);
                selectButton.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                bg.spriteName = "bg60";
                NGUITools.SetActive(selectIcon.gameObject, false);
                selectButton.GetComponent<BoxCollider>().enabled = true;
            }
            
        }
    }
}
