/*
 * Details popup for one forge entry that shows one of four panels by equipment state: equipped,
 * owned, craftable or locked. SetInfo hides all four, stores the id and fills the matching panel
 * from the Equipment config. The craftable panel also reads costs from the Forge config and
 * enables the forge button only when both coin and material suffice. SynthesisFinish then deducts
 * the costs that panel remembered and adds the new equipment to player data, so it relies on
 * SetUnlock having run for the same id.
 */
using UnityEngine;
using common;
using config;
using util;

namespace View {
    public class ForgeDetailsPage : UIViewBase {

        public static ForgeDetailsPage instance = null;

        public UISprite blockArea;
        public GameObject useParent;
        public GameObject haveParent;
        public GameObject unlockParent;
        public GameObject lockParent;
        public UILabel useName;
        public UILabel haveName;
        public UILabel unlockName;
        public UILabel lockName;
        public UILabel useDescribe;
        public UILabel haveDescribe;
        public UILabel unlockDescribe;
        public UILabel lockDescribe;
        public UILabel useAttribute;
        public UILabel haveAttribute;
        public UILabel unlockAttribute;
        public UILabel lockAttribute;
        public UILabel unlockGold;
        public UILabel unlockMaterial;
        public UISprite useSprite;
        public UISprite haveSprite;
        public UISprite unlockSprite;
        public UISprite lockSprite;
        public UILabel lockMaterial;
        public UIButton synthesisButton;
        public UISprite synthesisButtonBG;

        /// <summary>
        /// Costs remembered by SetUnlock for SynthesisFinish; they hold the last values loaded, not
        /// ones re-read at finish time.
        /// </summary>
        private int materialNumber;
        private float gold;

        private int id;
        public int ID {
            get { return id; }
        }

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
            #region 关闭页面
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_CloseAll;
            #endregion

            #region 打造
            UIEventListener.Get(synthesisButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_ForgeButton;
            #endregion
        }

        public void SetInfo(int id, common.EquipmentState state) {
            // All panels are hidden first so only the state's panel shows; a state outside the
            // four cases leaves all hidden.
            NGUITools.SetActive(useParent, false);
            NGUITools.SetActive(haveParent, false);
            NGUITools.SetActive(unlockParent, false);
            NGUITools.SetActive(lockParent, false);

            this.id = id;

            switch (state) {
                case EquipmentState.Use:        // 已装备
                    SetUse();
                    break;
                case EquipmentState.Have:       // 未装备
                    SetHave();
                    break;
                case EquipmentState.Unlock:     // 未合成
                    SetUnlock();
                    break;
                case EquipmentState.Lock:       // 未解锁
                    SetLock();
                    break;
            }
        }

        private void SetUse() {
            useName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);

            #region 查找对应的英雄
            // Appends the name of the first hero found with this equipment, giving
            // "<equipment>-<hero>"; if no hero matches, the name is left as is.
            foreach (hero item in Game.instance.dataObject.data.heros) {
                if (id == item.Equipment) {
                    useName.text += "-" + Localization.Get(Game.instance.configObject.Heros[item.ID].Name);
                    break;
                }
            }
            #endregion

            useDescribe.text = Localization.Get(Game.instance.configObject.Equipment[id].Des);
            useAttribute.text = Localization.Get(Game.instance.configObject.Equipment[id].AttributeDes);
            useSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(useParent, true);
        }

        private void SetHave() {
            haveName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            haveDescribe.text = Localization.Get(Game.instance.configObject.Equipment[id].Des);
            haveAttribute.text = Localization.Get(Game.instance.configObject.Equipment[id].AttributeDes);
            haveSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(haveParent, true);
        }

        private void SetUnlock() {
            materialNumber = Game.instance.configObject.Forge[id].NormalMater;
            gold = Game.instance.configObject.Forge[id].Cost;

            unlockName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            unlockDescribe.text = Localization.Get(Game.instance.configObject.Equipment[id].Des);
            unlockAttribute.text = Localization.Get(Game.instance.configObject.Equipment[id].AttributeDes);

            unlockGold.text = gold.ToString();
            // Example: Cost 500 with 300 coins turns the gold label red; 500 or more coins keeps
            // it white.
            if (gold <= Game.instance.dataObject.data.Coin) {
                unlockGold.color = Color.white;
            } else {
                unlockGold.color = Color.red;
            }

            unlockMaterial.text = materialNumber.ToString();
            int numerber = 0;
            // No material record counts as zero owned.
            if(Game.instance.dataObject.data.material != null) {
                numerber = Game.instance.dataObject.data.material.amount;
            }
            if(materialNumber <= numerber) {
                unlockMaterial.color = Color.white;
            } else {
                unlockMaterial.color = Color.red;
            }

            unlockSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;

            // The forge button is clickable only when both costs are met; otherwise it gets the
            // other background and its collider is turned off so taps do nothing.
            if(numerber >= materialNumber && Game.instance.dataObject.data.Coin >= gold) {
                synthesisButtonBG.spriteName = "button_bg6";
                synthesisButton.GetComponent<BoxCollider>().enabled = true;
            } else {
                synthesisButtonBG.spriteName = "button_bg9";
                synthesisButton.GetComponent<BoxCollider>().enabled = false;
            }

            // Viewing a craftable entry clears its blueprint notice from the prompt manager, then
            // the home page red dot is refreshed to match.
            Game.instance.promptManager.RemoveData(PromptManager.DataType.BLUEPRINT, id);
            HomePage.instance.SetRedDot();
            NGUITools.SetActive(unlockParent, true);
        }

        private void SetLock() {
            lockName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            // Locked text names the equipment through the ForgePage_100002 format.
            lockMaterial.text = string.Format(Localization.Get("ForgePage_100002"), Localization.Get(Game.instance.configObject.Equipment[id].Name));
            lockDescribe.text = Localization.Get(Game.instance.configObject.Equipment[id].Des);
            lockAttribute.text = Localization.Get(Game.instance.configObject.Equipment[id].AttributeDes);
            lockSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(lockParent, true);
        }

        public void SynthesisFinish() {
            // Material and coin are reduced by the amounts SetUnlock stored; the cast drops any
            // fraction of gold, so a cost of 12.7 takes 12 coins.
            Game.instance.dataObject.SetMaterialData(300001, -materialNumber);
            Game.instance.dataObject.data.Coin -= (int)gold;

            // Adds the forged item as a new equipment record with equipnum 0, then the home page
            // UI is rebuilt.
            common.equipment equipment = new common.equipment();
            equipment.ID = id;
            equipment.equipnum = 0;
            Game.instance.dataObject.data.equipments.Add(equipment);

            HomePage.instance.EditUI();
        }
    }
}
