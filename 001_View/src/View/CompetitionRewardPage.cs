/*
 * Shows competition reward tiers as up to three reward cards built from the EloReward, Mail and
 * Chest configuration tables. SetInfo picks which tiers to show by their position among the
 * EloReward keys. GetRewardId maps a position back to a key. Each card then gets its title from
 * GetRewardDescribe and its contents from ShowReward. OnEnable hides every card and the
 * description label first, so a later SetInfo call shows only the slots it fills.
 */
using System.Collections.Generic;
using UnityEngine;
using util;

namespace View {
    public class CompetitionRewardPage : UIViewBase {
        public static CompetitionRewardPage instance = null;
        public UISprite blockArea;
        public GameObject closeButton;
        /// <summary>
        /// Card slots filled front to back; SetInfo uses up to three, so the list needs at least
        /// three entries.
        /// </summary>
        public List<CompetitionRewardList> rewards;
        public UILabel describeLabel;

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

        private void OnEnable() {
            NGUITools.SetActive(describeLabel.gameObject, false);
            foreach (var reward in rewards) {
                NGUITools.SetActive(reward.gameObject, false);
            }
        }

        public override void InitUI() {
            UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(closeButton).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
        }

        /// <summary>
        /// Shows the tier with key id plus up to two tiers before it in key order, with the given
        /// tier on item_bg6 and the earlier ones on item_bg5; an id of -1 shows the last two tiers
        /// and the description label instead.
        /// </summary>
        public void SetInfo(int id) {
            int currentRewardId;
            int previousRewardId;
            int nextRewardId;

            if (id == -1) {
                rewards[0].bg.spriteName = "item_bg5";
                int rewardNum = Game.instance.configObject.EloReward.Keys.Count;
                int RewardID0 = GetRewardId(rewardNum - 2);
                rewards[0].title.text = GetRewardDescribe(RewardID0);
                ShowReward(RewardID0, rewards[0]);
                NGUITools.SetActive(rewards[0].gameObject, true);
                int RewardID1 = GetRewardId(rewardNum - 1);
                rewards[1].bg.spriteName = "item_bg5";
                rewards[1].title.text = GetRewardDescribe(RewardID1);
                ShowReward(RewardID1, rewards[1]);
                NGUITools.SetActive(rewards[1].gameObject, true);
                NGUITools.SetActive(describeLabel.gameObject, true);
                return;
            }

            previousRewardId = -1;
            nextRewardId = -1;
            currentRewardId = -1;

            int rewardNumber = Game.instance.configObject.EloReward.Keys.Count;
            int current = -1;
            int index = 0;
            // Finds the position of id in key enumeration order; if id is absent, current stays -1
            // and both neighbour lookups below return -1.
            foreach (int index_id in Game.instance.configObject.EloReward.Keys) {
                if (index_id == id) {
                    current = index;
                    break;
                }
                index++;
            }

            // Example: id at position 3 gives previous = key at position 1 and next = key at
            // position 2; at position 1, previous is -1 and next is the key at position 0; at
            // position 0 both are -1.
            previousRewardId = GetRewardId(current - 2);
            nextRewardId = GetRewardId(current - 1);
            currentRewardId = id;

            // Three cases cover every result: whenever position current-2 exists, position
            // current-1 exists too, so previous is never set while next is -1.
            if (previousRewardId == -1 && nextRewardId == -1) {
                rewards[0].bg.spriteName = "item_bg6";
                rewards[0].title.text = GetRewardDescribe(currentRewardId);
                ShowReward(currentRewardId, rewards[0]);
                NGUITools.SetActive(rewards[0].gameObject, true);

            } else if (previousRewardId == -1 && nextRewardId != -1) {
                rewards[0].bg.spriteName = "item_bg5";
                rewards[0].title.text = GetRewardDescribe(nextRewardId);
                ShowReward(nextRewardId, rewards[0]);
                NGUITools.SetActive(rewards[0].gameObject, true);

                rewards[1].bg.spriteName = "item_bg6";
                rewards[1].title.text = GetRewardDescribe(currentRewardId);
                ShowReward(currentRewardId, rewards[1]);
                NGUITools.SetActive(rewards[1].gameObject, true);

            } else if (previousRewardId != -1 && nextRewardId != -1) {
                rewards[0].bg.spriteName = "item_bg5";
                rewards[0].title.text = GetRewardDescribe(previousRewardId);
                ShowReward(previousRewardId, rewards[0]);
                NGUITools.SetActive(rewards[0].gameObject, true);

                rewards[1].title.text = GetRewardDescribe(nextRewardId);
                rewards[1].bg.spriteName = "item_bg5";
                ShowReward(nextRewardId, rewards[1]);
                NGUITools.SetActive(rewards[1].gameObject, true);

                rewards[2].title.text = GetRewardDescribe(currentRewardId);
                rewards[2].bg.spriteName = "item_bg6";
                ShowReward(currentRewardId, rewards[2]);
                NGUITools.SetActive(rewards[2].gameObject, true);
            }
        }

        /// <summary>
        /// Counts through the EloReward key enumeration and returns the key at the given position;
        /// a negative position or one past the end gives -1.
        /// </summary>
        private int GetRewardId(int index) {
            if (index >= 0) {
                int position = 0;
                foreach (int key in Game.instance.configObject.EloReward.Keys) {
                    if (position == index) {
                        return key;
                    }
                    position++;
                }
            }
            return -1;
        }

        private void ShowReward(int showRewardId, CompetitionRewardList reward) {
            // Follows the configuration chain from tier to mail, mail to chest and chest to reward
            // pool, then hands the pool id to the card.
            int mailId = Game.instance.configObject.EloReward[showRewardId].MailId;
            int chestId = Game.instance.configObject.Mail[mailId].ChestId;
            int rewardPoolId = Game.instance.configObject.Chest[chestId].RewardPool;

            reward.ShowReward(rewardPoolId);
        }

        private string GetRewardDescribe(int id) {
            string describeString = string.Empty;
            config.EloReward eloReward = Game.instance.configObject.EloReward[id];
            // Tier minimum ranks 1, 2 and 3 get their own localized text; any other minimum fills
            // the RankingList_100014 format with Min and Max, so Min 4 and Max 10 are passed as 4
            // and 10.
            switch (eloReward.Min) {
                case 1:
                    describeString = Localization.Get("RankingList_100011");
                    break;
                case 2:
                    describeString = Localization.Get("RankingList_100012");
                    break;
                case 3:
                    describeString = Localization.Get("RankingList_100013");
                    break;
                default:
                    describeString = string.Format(Localization.Get("RankingList_100014"), eloReward.Min, eloReward.Max);
                    break;
            }
            return describeString;
        }
    }
}
