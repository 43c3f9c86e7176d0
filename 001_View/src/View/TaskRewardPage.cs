/*
 * Pops up queued task rewards one at a time. SetRewardList appends an entry. LateUpdate takes the
 * head when nothing is showing, fills the task labels, picks the one-slot or three-slot layout by
 * entry count, removes the head and starts a reveal coroutine. Once the reveal ends, a click on
 * the block area hides the panel. It then either lets LateUpdate show the next entry or, when the
 * queue is empty, clears the stored task reward data and closes the page.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using config;
using util;

namespace View
{
    public class TaskRewardPage : UIViewBase
    {
        /// <summary>
        /// Pairs a task's config with the reward entries to display for it.
        /// </summary>
        public class DataModel
        {
            private Task taskConfig;
            private List<RewardItem.DataModel> rewardDatas;

            public Task TaskConfig
            {
                get{ return taskConfig; }
                set{ taskConfig = value; }
            }

            public List< RewardItem.DataModel > RewardDatas
            {
                get{ return rewardDatas; }
                set{ rewardDatas = value; }
            }
        }

        public static TaskRewardPage instance;

        public UISprite            blockArea;
        public UIPlayTween         rewardParent;
        public List<RewardItem>    rewardItems;
            
        public Texture             bg1;
        public Texture             bg2;
        public UITexture           itemBG1;
        public UISprite            itemBG2;

        public UILabel             typeLabel;
        public UILabel             nameLabel;
        public UILabel             describeLabel;

        public AudioClip           openAudio;

        /// <summary>
        /// Pending rewards, with the head at index 0.
        /// </summary>
        private List< DataModel >  rewardList;
        /// <summary>
        /// True from the moment an entry is taken until the hide coroutine's 0.6 s wait ends; while
        /// set, LateUpdate starts nothing new.
        /// </summary>
        private bool               isShow;
        /// <summary>
        /// True only after a reveal has finished. Clicks on the block area are ignored until then.
        /// </summary>
        private bool               isShowcomplete;

        // Use this for initialization
        void Awake()
        {
            if ( instance != null && instance != this )
            {
                Destroy( this.gameObject );
            }
            else
            {
                instance = this;
            }

            rewardList     = new List<DataModel>();
            isShow         = false;
            isShowcomplete = false;

            blockArea.SetAnchor( UICamera.mainCamera.transform );
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
            InitItems();
        }

        void OnEnable()
        {
            // Runs on every activation. The flags and queue are reset, so anything queued before
            // the page is enabled is dropped.
            isShow         = false;
            isShowcomplete = false;

            rewardList.Clear();

            SingletonObject< Game >.instance.audioObject.Play( openAudio );
        }

        // override function 
        // ==========================================================

        public override void InitUI()
        {
            // block area . 
            UIEventListener.Get( this.blockArea.gameObject).onClick = this.ButtonOnClick_BlockArea;
        }
        // ==========================================================
        private void ButtonOnClick_BlockArea( GameObject obj )
        {
            // The queue count is checked at click time. Entries left means hide and wait for the
            // next one; an empty queue means hide and then close.
            if( isShowcomplete && rewardList.Count > 0 )
            {
                StartCoroutine( InitShow( false ) );
            }
            else if ( isShowcomplete && rewardList.Count == 0 )
            {
                StartCoroutine( InitShow( true ) );
            }
        }

        private IEnumerator InitShow( bool isComplete )
        {
            // Cleared at once so more clicks during the 0.6 s wait cannot start another hide.
            isShowcomplete		  = false;
            this.rewardParent.Play( false );
            yield return new WaitForSeconds( 0.6f );
            // Cleared only after the hide tween has had time to run, so the next entry's show
            // tween does not overlap it.
            isShow			      = false;

            // 奖励结束后检测是否有战斗记录 - 只有任务战斗中才有.
            if( isComplete == true )
            {
                if ( BattleResultPage.instance != null )
                {
                    BattleResultPage.instance.CanReturn = true;
                }
                SingletonObject< Game >.instance.dataObject.ClearTaskRewardData();
                // The page closes only after the last reward has been dismissed.
                SingletonObject< Game >.instance.mainPageService.ButtonOnClick_Close( null );
            }
        }

        private void InitItems()
        {
            foreach( RewardItem item in rewardItems )
            {
                // Activates every slot once at start; each show coroutine then decides which slots
                // stay visible.
                NGUITools.SetActive( item.gameObject, true );
            }
        }

        public void SetRewardList( DataModel reward )
        {
            this.rewardList.Add( reward );
        }

        // Update is called once per frame
        void LateUpdate()
        {
            // Pop Items .
            if ( rewardList.Count > 0 && !isShow  )
            {
                // Both flags are set before the layout call so that further LateUpdate calls skip
                // until this entry is dismissed.
                isShow         = true;
                isShowcomplete = false;
                SetInfo( rewardList[0].TaskConfig );
                // One entry uses the single layout and three use the wide layout. Any other count,
                // such as two hero cards, shows an error prompt naming the task and the count.
                switch ( rewardList[0].RewardDatas.Count )
                {
                case 1:
    			    StartShowReward1( rewardList[0].RewardDatas[0] );
			        break;
                case 3 :
    			    StartShowReward3( rewardList[0].RewardDatas );
    			    break;
    		    default:
                    PromptInfoPage.instance.ShowWindowPrompt( "Task Reward Error:Name\t" + Localization.Get( rewardList[0].TaskConfig.Name ) + "\nRewardLength\t" + rewardList[0].RewardDatas.Count );
                    break;
                }
            }
        }

        // Start ------------
        public void StartShowReward1( RewardItem.DataModel dataModel )
        {
            // Single layout: the first background texture and a width of 270 around the middle
            // slot.
            itemBG1.mainTexture = bg1;
            itemBG2.width       = 270;
            itemBG1.MakePixelPerfect();
            rewardParent.Play( true );
            StartCoroutine( ShowReward1( dataModel ) );
            // The coroutine already received its model as an argument, so removing the head here
            // does not affect the reveal.
            rewardList.RemoveAt( 0 );
        }

        private IEnumerator ShowReward1( RewardItem.DataModel dataModel )
        {
            int i = 0;
            foreach( RewardItem rewardItem in rewardItems )
            {
                // Only slot 1, the middle one, is shown, so rewardItems needs at least two
                // entries.
                if( i == 1 )
                {
                    rewardItem.Init( dataModel );
                    NGUITools.SetActive(rewardItem.gameObject , true);
                }
                else
                {
                    NGUITools.SetActive(rewardItem.gameObject , false);
                }
                i++;
            }

            yield return new WaitForSeconds( 0.5f );

            StartCoroutine( rewardItems[1].DisplayEffect() );

            yield return new WaitForSeconds( 1f );
            // Clicks are accepted about 1.5 s after the reveal starts (0.5 s plus 1 s).
            isShowcomplete = true;
        }

        private IEnumerator ShowReward2()
        {
            yield return 0;
        }

        public void StartShowReward3( List<RewardItem.DataModel> rewardDatas )
        {
            // Wide layout: the second background texture and a width of 608.
            itemBG1.mainTexture = bg2;
            itemBG2.width       = 608;
            itemBG1.MakePixelPerfect();
            rewardParent.Play( true );
            StartCoroutine( ShowReward3( rewardDatas ) );
            rewardList.RemoveAt( 0 );
        }
            
        private IEnumerator ShowReward3( List< RewardItem.DataModel > rewardDatas )
        {
            int i = 0;
            foreach( RewardItem rewardItem in rewardItems )
            {
                // Slots are filled by position from rewardDatas, so there must be no more slots
                // than reward entries.
                rewardItem.Init( rewardDatas[i] );

                NGUITools.SetActive(rewardItem.gameObject , true);

                i++;
            }

            yield return new WaitForSeconds( 0.5f );
            foreach( RewardItem rewardItem in rewardItems )
            {
                // Effects start 0.2 s apart. With three slots, clicks are enabled after 0.5 + 3 ×
                // 0.2 + 1 = 2.1 s.
                StartCoroutine( rewardItem.DisplayEffect() );
                yield return new WaitForSeconds( 0.2f );
            }

            yield return new WaitForSeconds( 1f );
            isShowcomplete = true;
        }

        public void SetInfo( Task taskConfig)
        {
            // Only types 1 to 3 set the type label; any other type keeps the text from the
            // previous reward.
            switch( taskConfig.Type )
            {
            case 1:
                this.typeLabel.text = Localization.Get( "TaskReward_100001");
                break;
            case 2:
                this.typeLabel.text = Localization.Get( "TaskReward_100002");
                break;
            case 3:
                this.typeLabel.text = Localization.Get( "TaskReward_100003");
                break;
            }

            this.nameLabel.text     = Localization.Get( taskConfig.Name );
            this.describeLabel.text = Localization.Get( taskConfig.Des );
        }
    }
}
