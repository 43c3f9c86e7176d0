/*
 * Equipment slot button on the hero details view. Setting EquipmentID updates the icon from the
 * Equipment config and replays a short highlight animation. A tap opens the warehouse for the
 * current hero. The tap path reads the hero from HeroDetailsPage.instance, so that page must be
 * open when the button is clicked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace View {
    public class EquipmentButton : MonoBehaviour {
        public UISprite buttonFrame;
        public UISprite icon;
        public Animation updateAnimation;

        private Dictionary<int, config.Equipment> equipmentConfigs;

        private int equipmentId;
        public int EquipmentID {
            set {
                equipmentId = value;
                // An id of 0 skips the config lookup and hides the animation object; any other id
                // must be a key in the Equipment config.
                if (equipmentId == 0) {
                    NGUITools.SetActive(updateAnimation.gameObject, false);
                } else {
                    icon.spriteName = equipmentConfigs[equipmentId].Icon;
                    // Stopping first keeps one UpdateEffect running when the id changes twice
                    // within the delay.
                    StopCoroutine("UpdateEffect");
                    StartCoroutine("UpdateEffect");
                }
            }
            get {
                return equipmentId;
            }
        }

        private void Awake() {
            equipmentConfigs = Game.instance.configObject.Equipment;

            UIEventListener.Get(gameObject).onClick = ButtonOnClick_Equipment;
        }

        private IEnumerator UpdateEffect() {
            yield return (new WaitForSeconds(0.2f));
            NGUITools.SetActive(updateAnimation.gameObject, true);
            // Starts from the clip's end at speed -1 so the Button clip plays in reverse.
            updateAnimation["Button"].time = updateAnimation["Button"].length;
            updateAnimation["Button"].speed = -1;
            updateAnimation.Play("Button");
        }

        private void ButtonOnClick_Equipment(GameObject obj) {
            Debug.Log("装备槽");
            if (Game.instance.dataObject.data.equipments.Count == 0) {
                PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100015"), Color.white);
                return;
            }

            UIManager.CreateUI("WarehousePage", false, false);
            EquipmentButton equipmentButton = obj.GetComponent<EquipmentButton>();
            WarehousePage.instance.SetWarehouse(HeroDetailsPage.instance.HeroData.UID, HeroDetailsPage.instance.HeroData.ID, equipmentButton.EquipmentID);
        }
    }
}
