/*
 * Chest-opening popup, kept as a single instance, that reveals reward items with effects and
 * sound. SetData supplies the rewards and chest icon and enables the chest button. The first tap
 * starts OpenChest, which fills and lays out the reward slots and plays the open effect. It then
 * flies each item from a fixed point to its table position and clears the reward list. A tap once
 * the list is empty closes the page and restores the home music.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace View
{
    public class OpenChestPage : UIViewBase
    {
        public static OpenChestPage instance;

        public UIPanel uiPanel;
        public UIPanel itemPanel;
        public UITexture blockArea;
        public UIButton chestButton;
        public UISprite boxIcon;
        public UIPlayTween itemTween;
        public RewardItem rewardItem;
        public GameObject openEffect;
        public GameObject flipEffect;

        public AudioClip openAudio;
        public AudioClip openPrize;

        public UITable itemTable;
        public List<RewardItem> items;

        private bool isShow = false;
        private bool isImmediatelyShow = false;
        private List<RewardItem.DataModel> rewardDatas;

        public bool completed
        {
            // True when this page's GameObject is inactive, such as after it has been closed.
            get { return !gameObject.activeSelf; }
        }

        void Awake()
        {
            if (OpenChestPage.instance != null && OpenChestPage.instance != this)
            {
                GameObject.Destroy(this.gameObject);
            }
            else
            {
                OpenChestPage.instance = this;
            }
            rewardDatas = new List<RewardItem.DataModel>();
            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        void Start()
        {
            InitUI();
        }

        void OnEnable()
        {
            // Every enable resets the effects, hides all reward slots and switches to the chest
            // music.
            NGUITools.SetActive(rewardItem.gameObject, false);
            NGUITools.SetActive(openEffect, false);
            NGUITools.SetActive(flipEffect, false);
            isShow = false;
            HiddenItems();
            util.SingletonObject<Game>.instance.audioObject.PlayBG("OpenChestBGMusic001");
        }

        public override void InitUI()
        {
            UIEventListener.Get(blockArea.gameObject).onClick = util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close;
            UIEventListener.Get(chestButton.gameObject).onClick = ShowItem;
        }

        public void SetData(List<RewardItem.DataModel> rewardDatas, string boxIcon)
        {
            chestButton.GetComponent<BoxCollider>().enabled = true;
            this.boxIcon.spriteName = boxIcon + "_open";
            // Keeps a reference to the caller's list, so the Clear at the end of OpenChest empties
            // that list too.
            this.rewardDatas = rewardDatas;
        }

        private void ShowItem(GameObject obj)
        {
            // isShow blocks taps while the animation runs. With rewards left the sequence starts.
            // With none, including a tap after a finished opening, the button is disabled and the
            // page closes.
            if (!isShow && rewardDatas.Count > 0)
            {
                isShow = true;
                StartCoroutine(OpenChest());
            }
            else if (!isShow && rewardDatas.Count == 0)
            {
                chestButton.GetComponent<BoxCollider>().enabled = false;
                util.SingletonObject<Game>.instance.audioObject.PlayBG("HomePageBGMusic001");
                util.SingletonObject<Game>.instance.mainPageService.ButtonOnClick_Close(null);
            }
        }

        private IEnumerator OpenChest()
        {
            int i = 0;
            List<RewardItem> showList = new List<RewardItem>();

            print("rewardDatas.Count:" + rewardDatas.Count);

            // Fills one slot per reward in order, so items needs at least as many entries as
            // rewardDatas.
            foreach (RewardItem.DataModel rewardData in rewardDatas)
            {
                items[i].Init(rewardData);
                NGUITools.SetActive(items[i].gameObject, true);
                showList.Add(items[i]);
                i++;
            }

            // The table is laid out while the filled slots are active so each gets its final
            // position. Then all slots are hidden until the animation reveals them.
            itemTable.repositionNow = true;
            itemTable.Reposition();

            HiddenItems();
            util.SingletonObject<Game>.instance.audioObject.OnlyPlay(openAudio);
            NGUITools.SetActive(openEffect, true);
            yield return new WaitForSeconds(0.5f);
            NGUITools.SetActive(flipEffect, true);

            // Each item starts at this point at 1% scale and tweens to its laid-out position and
            // full size in 0.5 s, with a 0.15 s gap between items.
            Vector3 startPosition = new Vector3(25f, -467f, 0f);

            foreach (RewardItem showData in showList)
            {
                //切换显示前确定动画
                Vector3 endPosition = showData.transform.localPosition;
                showData.transform.localPosition = startPosition;
                showData.transform.localScale = Vector3.one * 0.01f;
                NGUITools.SetActive(showData.gameObject, true);
                
                TweenScale.Begin(showData.gameObject, 0.5f, Vector3.one);
                TweenPosition.Begin(showData.gameObject, 0.5f, endPosition);
                util.SingletonObject<Game>.instance.audioObject.Play(openPrize);
                StartCoroutine(showData.DisplayEffect());
                yield return new WaitForSeconds(0.15f);
            }

            // Waits 0.2 s per reward before clearing; for example, 5 rewards wait 1 s. After that,
            // the next tap closes the page.
            yield return new WaitForSeconds(i * 0.2f);
            rewardDatas.Clear();
            isShow = false;
        }

        private void HiddenItems()
        {
            foreach (RewardItem item in items)
            {
                NGUITools.SetActive(item.gameObject, false);
            }
        }

        public override void EnterAnimation(EventDelegate.Callback onComplete)
        {
            // Places the item panel one depth above this page's panel and passes that depth to
            // UIManager before the base animation runs.
            int d = uiPanel.depth + 1;
            itemPanel.depth = d;
            UIManager.SetDepth(d);

            base.EnterAnimation(onComplete);
        }

    }
}
