/*
 * Mail list popup that rebuilds its entries from the player's mail data each time it is enabled,
 * reusing entry objects instead of destroying them. Reward mails and announcements each have an
 * active list and an unused list. A rebuild moves every active entry to unused and hides it, then
 * for each mail takes an unused entry or instantiates a new one, one mail per frame, and finally
 * lays out the table. DeleteMailReward removes from the data the mail whose uid matches the entry
 * set through MailReward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using common;

namespace View
{
    public class MailPage : UIViewBase
    {
        public static MailPage instance = null;

        public UISprite blockArea = null;

        public GameObject closeButton = null;

        public UIPanel uiPanel = null;
        public UIPanel itemPanel = null;
        public UITable itemTable = null;

        /// <summary>
        /// These are the entries in use. They move to the unused list at the start of each rebuild
        /// and come back through HasMailNotice.
        /// </summary>
        private List<MailNotice> mListMailNotice;
        private List<MailNotice> mUnusedMailNotice;
        private List<MailReward> mListMailReward;
        private List<MailReward> mUnusedMailReward;

        private UIScrollView itemScrollView = null;
        private MailReward mailReward = null;
        public MailReward MailReward
        {
            get { return mailReward; }
            set { mailReward = value; }
        }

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

            mListMailNotice = new List<MailNotice>();
            mUnusedMailNotice = new List<MailNotice>();
            mListMailReward = new List<MailReward>();
            mUnusedMailReward = new List<MailReward>();

            itemScrollView = itemPanel.GetComponent<UIScrollView>();
        }

        void Start()
        {
            InitUI();
        }

        public override void InitUI()
        {
            // += adds the handlers, so each click runs CloseAll and then ReadMailButton. InitUI is
            // only called from Start, which runs once, so the handlers are not added twice.
            UIEventListener.Get(blockArea.gameObject).onClick += util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(blockArea.gameObject).onClick += util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReadMailButton;
            UIEventListener.Get(closeButton).onClick += util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get(closeButton).onClick += util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReadMailButton;
        }

        void OnEnable()
        {
            // The list is rebuilt on every enable, so reopening the page shows the current mail
            // data.
            ShowMail();
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // The item panel is placed one depth above the page panel, for example 10 gives 11,
            // before the base animation runs.
            int itemPanelDepth = uiPanel.depth + 1;
            itemPanel.depth = itemPanelDepth;
            UIManager.SetDepth(itemPanelDepth);
            base.EnterAnimation(onComplete);
        }

        private void ResetTable()
        {
            // Forces the table to lay out now, then moves the scroll view back to its start
            // position.
            itemTable.repositionNow = true;
            itemTable.Reposition();
            itemScrollView.ResetPosition();
        }

        public void DeleteMailReward()
        {
            int index = 0;
            // Removes the first mail whose uid matches mailReward.MailUID, so mailReward must be
            // set first. The break right after RemoveAt ends the foreach before the changed list
            // is enumerated again. Only the data changes, not the shown entries.
            foreach (mail ma in util.SingletonObject<Game>.instance.dataObject.data.mails)
            {
                if (ma.uid == mailReward.MailUID)
                {
                    util.SingletonObject<Game>.instance.dataObject.data.mails.RemoveAt(index);
                    break;
                }
                ++index;
            }
        }

        public void ShowMail()
        {
            StartCoroutine(Show());
        }

        private IEnumerator Show()
        {
            // Stopping by name and restarting a frame later keeps a single SetMail rebuild running
            // when ShowMail is called repeatedly.
            StopCoroutine("SetMail");
            yield return 0;
            StartCoroutine("SetMail");
        }

        IEnumerator SetMail()
        {
            // Every active entry becomes unused and hidden. Entries are reactivated only as mails
            // claim them.
            if (mListMailNotice.Count > 0)
            {
                mUnusedMailNotice.AddRange(mListMailNotice);
                mListMailNotice.Clear();
            }
            foreach (MailNotice item in mUnusedMailNotice)
            {
                NGUITools.SetActive(item.gameObject, false);
            }

            if (mListMailReward.Count > 0)
            {
                mUnusedMailReward.AddRange(mListMailReward);
                mListMailReward.Clear();
            }
            foreach (MailReward item in mUnusedMailReward)
            {
                NGUITools.SetActive(item.gameObject, false);
            }
            //优化UI
            yield return 0;
            // Normal mails become reward entries and System mails become notices, and other types
            // get no entry. Names are the uid padded to 10 digits, for example uid 42 gives
            // 0000000042, so a sort by name follows uid order.
            foreach (mail mailData in util.SingletonObject<Game>.instance.dataObject.data.mails)
            {
                print("mail:" + mailData.uid);
                switch (mailData.type)
                {
                    case mail_type.Normal: //奖励
                        MailReward mr = SetMailReward(mailData);
                        mr.name = mailData.uid.ToString("D10");
                        break;
                    case mail_type.System://公告
                        MailNotice mn = SetMailNotice(mailData);
                        mn.name = mailData.uid.ToString("D10");
                        break;
                }
                // Handling one mail per frame spreads the cost of instantiation over several
                // frames.
                yield return 0;
            }
            yield return 0;
            ResetTable();
        }

        private MailNotice SetMailNotice(mail mailData)
        {
            // A hidden entry is reused when one exists, and HasMailNotice has already put it back
            // in the active list. Otherwise a new one is created under the table and added here,
            // so each entry enters mListMailNotice once.
            MailNotice mailNotice = HasMailNotice();
            if (mailNotice == null)
            {
                GameObject go = ViewUtils.CreateUIPrefab("MailNotice", itemTable.transform);
                MailNotice mn = go.GetComponent<MailNotice>();
                mailNotice = mn;
                mListMailNotice.Add(mailNotice);
            }
            mailNotice.SetMail(mailData);
            return mailNotice;
        }

        private MailReward SetMailReward(mail mailData)
        {
            MailReward mailReward = HasMailReward();
            if (mailReward == null)
            {
                GameObject go = ViewUtils.CreateUIPrefab("MailReward", itemTable.transform);
                MailReward mr = go.GetComponent<MailReward>();
                mailReward = mr;
                mListMailReward.Add(mailReward);
            }
            mailReward.SetMail(mailData);
            return mailReward;
        }

        public MailNotice HasMailNotice()
        {
            // Takes the last unused entry, reactivates it and records it as active. Returns null
            // when none are left.
            if (mUnusedMailNotice.Count > 0)
            {
                MailNotice mn = mUnusedMailNotice[mUnusedMailNotice.Count - 1];
                mUnusedMailNotice.RemoveAt(mUnusedMailNotice.Count - 1);
                NGUITools.SetActive(mn.gameObject, true);
                mListMailNotice.Add(mn);
                return mn;
            }
            return null;
        }

        public MailReward HasMailReward()
        {
            if (mUnusedMailReward.Count > 0)
            {
                MailReward mr = mUnusedMailReward[mUnusedMailReward.Count - 1];
                mUnusedMailReward.RemoveAt(mUnusedMailReward.Count - 1);
                NGUITools.SetActive(mr.gameObject, true);
                mListMailReward.Add(mr);
                return mr;
            }
            return null;
        }
    }
}
