/*
 * Forge list page that shows blueprint cards filtered by equipment type, with counts of material
 * and unlocked blueprints. Cards are pooled: ClearList moves shown cards from mList to mUnused,
 * and CreateBlueprintCard reuses the last unused card before creating a new prefab. Once enough
 * cards exist, switching tabs rebuilds the list without new objects. Each list change ends with
 * ResetTable, which scrolls back to the top and lays the list out again. Setting IsUpdateData
 * makes the next OnEnable refresh the counts and return to the weapon list.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using common;
using config;
using util;

namespace View {
    public class ForgePage : UIViewBase {

        /// <summary>
        /// Values are compared with the Equipment config's Type field, so Weapon must stay 0 and
        /// Protect 1.
        /// </summary>
        private enum ForgeType {
            Weapon,
            Protect
        }

        public static ForgePage instance = null;

        public UIPanel uiPanel;
        public UIPanel itemPanel;
        public UITable itemTable;
        public GameObject weaponTab;
        public GameObject protectTab;
        public UITouchComponent smithySlideArea;
        public UILabel materialNumber;
        public UILabel unlockNumber;
        public UIButton materialButton;

        private bool isUpdateData = false;
        public bool IsUpdateData {
            set { isUpdateData = value; }
        }

        private List<BlueprintCard> mList = new List<BlueprintCard>();
        private List<BlueprintCard> mUnused = new List<BlueprintCard>();

        private void Awake() {
            if(instance != null && instance != this) {
                GameObject.Destroy(gameObject);
            } else {
                instance = this;
            }
        }

        private void Start() {
            InitUI();
        }

        private void OnEnable() {
            if(isUpdateData) {
                isUpdateData = false;
                SetMaterialNumber();
                SetBlueprintNumber();
                SetWeapon(null);
            }
        }

        public override void InitUI() {
            smithySlideArea.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            smithySlideArea.verticalScrollView = itemPanel.GetComponent<UIScrollView>();

            UIEventListener.Get(weaponTab).onClick = SetWeapon;
            UIEventListener.Get(protectTab).onClick = SetProtect;
            UIEventListener.Get(materialButton.gameObject).onClick = ShowMaterialRule;

            SetMaterialNumber();
            SetBlueprintNumber();
            SetWeapon(null);
        }

        public void SetWeapon(GameObject obj) {
            ClearList();
            SetList(ForgeType.Weapon);
            ResetTable();
        }

        private void SetProtect(GameObject obj) {
            ClearList();
            SetList(ForgeType.Protect);
            ResetTable();
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        private void ClearList() {
            // Every child of the table is hidden, then tracked cards move to the unused pool in
            // order.
            NGUITools.SetActiveChildren(itemTable.gameObject, false);
            if(mList.Count > 0) {
                mUnused.AddRange(mList);
                mList.Clear();
            }
        }

        /// <summary>
        /// 设置图册
        /// </summary>
        private void SetList(ForgeType forgeType) {
            int amount = Game.instance.configObject.Forge.Count;
            foreach (int id in Game.instance.configObject.Forge.Keys) {
                config.Forge data = Game.instance.configObject.Forge[id];
                // Keeps forge entries whose equipment Type equals the tab's enum value, using the
                // Forge entry's Id to find the equipment.
                if (Game.instance.configObject.Equipment[data.Id].Type == (int)forgeType) {
                    CreateBlueprintCard(id);
                }
            }
        }

        /// <summary>
        /// 设置材料数量
        /// </summary>
        public void SetMaterialNumber() {
            if(Game.instance.dataObject.data.material != null) {
                materialNumber.text = Game.instance.dataObject.data.material.amount.ToString();
            }
            else {
                materialNumber.text = "0";
            }
        }

        /// <summary>
        /// 设置解锁的打造图
        /// </summary>
        public void SetBlueprintNumber() {
            // Shows owned over total forge entries, so 3 unlocked of 12 gives "3/12".
            unlockNumber.text = Game.instance.dataObject.data.forges.Count + "/" + Game.instance.configObject.Forge.Count;
        }

        private BlueprintCard CreateBlueprintCard(int id) {
            if (mUnused.Count > 0) {
                // Takes from the end of the pool so removal does not shift the list.
                BlueprintCard blueprintCard1 = mUnused[mUnused.Count - 1];
                mUnused.RemoveAt(mUnused.Count - 1);
                blueprintCard1.ID = id;
                NGUITools.SetActive(blueprintCard1.gameObject, true);
                mList.Add(blueprintCard1);

                return blueprintCard1;
            }

            GameObject gameObject = ViewUtils.CreateUIPrefab("BlueprintCard", itemTable.transform);
            BlueprintCard blueprintCard = gameObject.GetComponent<BlueprintCard>();
            blueprintCard.ID = id;
            // Only new cards get a touch component linking both scroll views; reused cards keep
            // the one added when they were created.
            UITouchComponent touchComponent = blueprintCard.gameObject.AddComponent<UITouchComponent>();
            touchComponent.horizontalScrollView = HomePage.instance.menuInfoScrollView;
            touchComponent.verticalScrollView = itemPanel.GetComponent<UIScrollView>();
            mList.Add(blueprintCard);

            return blueprintCard;
        }

        /// <summary>
        /// 重新刷新列表
        /// </summary>
        private void ResetTable() {
            // Zeroes the vertical clip offset and the panel position together so the list starts
            // at the top, then forces an immediate table layout.
            Vector2 clipOffset = itemPanel.clipOffset;
            clipOffset.y = 0;
            itemPanel.clipOffset = clipOffset;
            itemPanel.transform.localPosition = Vector3.zero;
            itemTable.repositionNow = true;
            itemTable.Reposition();
        }

        /// <summary>
        /// 合成完成
        /// </summary>
        public void SynthesisFinish(int id) {
            SetMaterialNumber();
            SetBlueprintNumber();
            UpdateCard(id);
        }

        /// <summary>
        /// 更新打造图信息
        /// </summary>
        public void UpdateCard(int id) {
            foreach (BlueprintCard item in mList) {
                if(item.ID == id) {
                    // Reassigning the same ID re-runs the matching card's ID setter so it can
                    // refresh its content.
                    item.ID = id;
                    break;
                }
            }
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete) {
            // The item panel goes one above the page panel, and that depth is passed to UIManager
            // before the base animation starts.
            int depth = uiPanel.depth + 1;
            itemPanel.depth = depth;
            UIManager.SetDepth(depth);
            base.EnterAnimation(onComplete);
        }

        /// <summary>
        /// 点击材料按钮
        /// </summary>
        private void ShowMaterialRule(GameObject obj) {
            PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100034"), Color.white);
        }
    }
}
