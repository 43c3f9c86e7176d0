/*
 * Card showing one equipment entry in a list, with a name, an icon, an in-use marker and a
 * selected state. Setting ID fills the card from the Equipment config, so Awake must have cached
 * the config first. SelectCard and CancelSelectCard play the same Button clip forward and
 * backward. OnEnable resets the card to unselected each time it is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using View;
using util;

namespace View {
    public class EquipmentCard : MonoBehaviour {

        public UIAtlas iconAtlas;
        public UISprite icon;
        public UISprite chooseBG;
        public UILabel equipmentName;
        public Animation selectAnimation;
        public UISprite equipment_e;

        private UIButton equipmentButton;

        private int id;
        private Dictionary<int, config.Equipment> equipmentConfigs;
        private List<common.equipment> equipmentDatas;
        public int ID {
            get { return id; }
            set {
                id = value;
                NGUITools.SetActive(equipment_e.gameObject, false);
                // Falls back to the default sprite when the atlas has no sprite by the configured
                // icon name.
                UISpriteData spriteData = iconAtlas.GetSprite(equipmentConfigs[id].Icon);
                equipmentName.text = Localization.Get(equipmentConfigs[id].Name);

                if (spriteData == null) {
                    icon.spriteName = "default";
                } else {
                    icon.spriteName = equipmentConfigs[id].Icon;
                }

                // The marker shows if any hero's Equipment field equals this id; it was hidden
                // above so a reused card does not keep a stale marker.
                foreach (var hero in Game.instance.dataObject.data.heros) {
                    if (id == hero.Equipment) {
                        NGUITools.SetActive(equipment_e.gameObject, true);
                        break;
                    }
                }
            }
        }

        private void Awake() {
            equipmentConfigs = Game.instance.configObject.Equipment;
            equipmentDatas = Game.instance.dataObject.data.equipments;
            equipmentButton = gameObject.GetComponent<UIButton>();
        }

        public void InitCard() {
            // Null-checked so cards built without a highlight or animation can still reset.
            if (chooseBG != null) {
                NGUITools.SetActive(chooseBG.gameObject, false);
            }

            if (selectAnimation != null) {
                selectAnimation.transform.localScale = Vector3.one;
            }
        }

        private void OnEnable() {
            InitCard();
        }

        public void SelectCard() {
            NGUITools.SetActive(chooseBG.gameObject, true);
            selectAnimation["Button"].time = 0;
            selectAnimation["Button"].speed = 1;
            selectAnimation.Play("Button");
        }

        public void CancelSelectCard() {
            NGUITools.SetActive(chooseBG.gameObject, false);
            selectAnimation["Button"].time = selectAnimation["Button"].length;
            selectAnimation["Button"].speed = -1;
            selectAnimation.Play("Button");
        }
    }
}
