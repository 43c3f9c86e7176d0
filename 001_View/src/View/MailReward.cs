/*
 * One reward mail entry in the list. SetMail stores the uid and fills the title, date and
 * localized description. It then follows the mail's chest in config to its reward pool, and uses
 * that pool to decide which reward slots are active and which are filled.
 */
using UnityEngine;
using config;
using System.Collections.Generic;
using common;

namespace View
{
    public class MailReward : MonoBehaviour {
        public UILabel title = null;
        public UISprite icon = null;
        public UILabel sendTime = null;
        public UILabel describe = null;
        public List<CompetitionRewardItem> items = null;
        public UIButton receive = null;

        private long uid;
        public long MailUID
        {
            get { return uid; }
        }

        void Start()
        {
            // Wired once in Start, so a reused entry keeps the same receive handler. The entry's
            // uid stays readable through MailUID.
            UIEventListener.Get(receive.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReceiveButton;
        }

        void OnEnable()
        {
            //做回收机制,隐藏所有reward
            foreach (CompetitionRewardItem item in items)
            {
                NGUITools.SetActive(item.gameObject, false);
            }
        }

        public void SetMail(mail mailData)
        {
            uid = mailData.uid;
            title.text = Localization.Get(mailData.title);
            sendTime.text = TimestampUtils.NormalizeTimpstamp(mailData.send_time).ToString("yyyy-MM-dd");
            describe.text = Localization.Get(mailData.content);
            // mailData.chest is the key into the Chest config, and chest.RewardPool is the key
            // into RewardPool.
            Chest chest = util.SingletonObject<Game>.instance.configObject.Chest[mailData.chest];
            RewardPool rewardPool = util.SingletonObject<Game>.instance.configObject.RewardPool[chest.RewardPool];
            // Slot 0 is active only when the pool's own Reward list is not empty.
            if (rewardPool.Reward.Count == 0)
            {
                NGUITools.SetActive(items[0].gameObject, false);
            }
            else
            {
                NGUITools.SetActive(items[0].gameObject, true);
            }
            // Filling starts at slot 1. With two RewardAdd keys, items[1] and items[2] each get
            // the first reward of their pool, so items needs more entries than RewardAdd has keys.
            int tableIndex = 1;
            RewardPool addReward = null;
            foreach (int key in rewardPool.RewardAdd)
            {
                addReward = util.SingletonObject<Game>.instance.configObject.RewardPool[key];
                items[tableIndex].SetItem(addReward.Reward[0]);
                ++tableIndex;
            }
        }
    }
}
