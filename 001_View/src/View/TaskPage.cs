/*
 * Holds the task page's rows and the static handlers for task completion pushes. InitUI wires the
 * block area and close button to close all pages and clear the task red dot. It then gives each
 * row its list index as a slot and force-refreshes them. MissionCompleted sends medal pushes to
 * the medal list and a prompt. It stores other pushes during a PVE battle, or else passes them to
 * ShowTaskReward. That method removes the finished task, refreshes its row, opens TaskRewardPage
 * and applies the reward chosen by the config's RewardType.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using net;
using ProtoBuf;
using common;
using util;
using slg_message;
using config;

namespace View
{
    public class TaskPage : UIViewBase
    {
        /// <summary>
        /// Last instance to wake. The static methods check it against null, so they work whether or
        /// not the page is open.
        /// </summary>
        public static TaskPage instance;

        public UISprite blockArea;
        public GameObject closeButton;
        /// <summary>
        /// 组合类
        /// </summary>
        public List<TaskItem> Items;

        // Use this for initialization
        void Awake()
        {
            // A duplicate destroys itself. Unity's Destroy is deferred to the end of the frame, so
            // the SetAnchor call below still runs for it.
            if( instance != null && instance != this )
            {
                Destroy( this.gameObject );
            }
            else
            {
                instance = this;
            }

            // Anchors the block area to the main UI camera's transform.
            blockArea.SetAnchor( UICamera.mainCamera.transform );
        }

        // Use this for initialization
        void Start()
        {
            InitUI();
        }

        // override function 
        // ==========================================================

        public override void InitUI()
        {
            // block area . 
            UIEventListener.Get( this.blockArea.gameObject).onClick += SingletonObject< Game >.instance.mainPageService.ButtonOnClick_CloseAll;
            // Handlers are added with +=, so both the close-all handler and the red-dot removal
            // run on each click, in the order added.
            UIEventListener.Get( this.blockArea.gameObject).onClick += this.RemoveRedDot;

            // close button .
            UIEventListener.Get( this.closeButton).onClick += SingletonObject< Game >.instance.mainPageService.ButtonOnClick_CloseAll;
            UIEventListener.Get( this.closeButton).onClick += this.RemoveRedDot;

            // init .
            this.InitTaskData();
        }
        // ==========================================================

        public void InitTaskData()
        {
            // Each row's list position becomes its slot number, so the order of Items has to match
            // the server's task positions.
            for( int i = 0; i < Items.Count; i++)
            {
                Items[i].Init( i );
            }

            this.ForceRefreshAll();
        }

        public void DirtyAll()
        {
            foreach( TaskItem item in Items )
            {
                item.SetDirty();
            }
        }

        /// <summary>
        /// Marks one row dirty. An out-of-range index only logs an error, for example a task pos
        /// beyond the number of rows.
        /// </summary>
        public void SetDirty( int index )
        {
            if( 0 <= index && index < Items.Count )
            {
                Items[index].SetDirty();
            }
            else
            {
                Debug.LogError( " [TaskPage.SetDirty] index invalid " + index );
            }
        }

        public void Refresh()
        {
            foreach( TaskItem item in Items )
            {
                item.Refresh();
            }
        }

        /// <summary>
        /// Refresh alone skips rows that are not dirty, so every row is marked first to force a
        /// full redraw.
        /// </summary>
        public void ForceRefreshAll()
        {
            this.DirtyAll();
            this.Refresh();
        }

        public static void MissionCompleted( slg_message.task_completed_push data )
        {
            // A nonzero medal marks a medal push; the push is recorded and a prompt is shown
            // instead of a task reward.
            if ( data.medal > 0 )
            {
                // add data ;
                SingletonObject< Game >.instance.dataObject.data.medals.Add( data.medal );

                // create ui ;
                if (data.medal == SingletonObject<Game>.instance.configObject.GetLadderMedalId())
                {
                    PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100027"), Color.green, 0f);
                }
                else
                {
                    PromptInfoPage.instance.ShowPromptInfo(Localization.Get("TipPage_100028"), Color.green, 0f);
                }

                if ( BattleResultPage.instance != null)
                {
                    // Lets the battle result page be left once the medal prompt is shown.
                    BattleResultPage.instance.CanReturn = true;
                }
            }
            else
            {
                // self task mission  .

                // show reward ;
                if ( BattlePVEPage.instance != null)
                {
                    SingletonObject< Game >.instance.dataObject.SetTaskRewardData( data );
                }
                else
                {
                    ShowTaskReward( data );
                }
           }
        }

        // 展示任务完成奖励.
        //	message task_completed_push{
        //		optional uint64 uid = 1; // user_task data id
        //		optional common.chest_reward rewards = 2;
        //		optional common.unlock unlock = 3;
        //		optional uint32 medal = 4; // new medal
        //		optional party.medal party_medal = 5;
        //		}
        public static void ShowTaskReward( slg_message.task_completed_push data )
        {
            // Looks up the completed task by uid; null means the push carries only unlock data.
            common.task taskData = SingletonObject< Game >.instance.dataObject.data.tasks.Find( (i) =>
            {
                return i.uid == data.uid;
            }) as common.task;

            // A missing task means only unlock data is handled; that branch flags
            // BattleResultPage.instance only when it exists.
            if( taskData != null )
            {
                // delete data;
                SingletonObject< Game >.instance.dataObject.data.tasks.Remove( taskData );
                if( instance != null )
                {
                    // The task's pos is used directly as the row index.
                    instance.SetDirty( taskData.pos );
                    instance.Refresh();
                }

                // get config ;
                MonoBehaviour.print("任务ID："+taskData.id);
                // The dictionary indexer throws when the id has no config, unlike the TryGetValue
                // lookup in TaskItem.
                config.Task taskConfig = SingletonObject< Game >.instance.configObject.Task[taskData.id];

                // show reward ui ;
                UIManager.CreateUI( "TaskRewardPage", false, false );

                // 根据任务类型获取相应奖励设置奖励物品
                switch ( taskConfig.RewardType)
                {
                // Only RewardType 1 to 4 queue a reward; any other type opens the page with
                // nothing queued.
                case 1:
                    SetGoldReward( taskConfig, data.rewards);
                    MonoBehaviour.print("金币："+data.rewards.money.gold);
                    break;
                case 2:
                    SetDiamondReward( taskConfig, data.rewards);
                    MonoBehaviour.print("钻石："+data.rewards.money.diamond);
                    break;
                case 3:
                    SetHeroReward( taskConfig, data.rewards);
                    MonoBehaviour.print("卡牌："+data.rewards.card.Count);
                    break;
                case 4:
                    SetMaterialReward( taskConfig, data.rewards);
                    MonoBehaviour.print("材料："+data.rewards.material.count);
                    break;
               }
            }
            else
            {
                // 解锁任务
                if( data.unlock != null )
                {
                    // Unlock data is applied only when at least one of the three lists is
                    // non-empty; the stored unlock entry for this uid is then removed.
                    if( data.unlock.unlock_hero.Count > 0 || data.unlock.unlock_skill.Count > 0 || data.unlock.unlock_forge.Count > 0)
                    {
                        SingletonObject< Game >.instance.dataObject.SetUnlockData( data.unlock.unlock_hero, data.unlock.unlock_skill, data.unlock.unlock_forge );
                        MonoBehaviour.print("data.uid:"+data.uid);
                        SingletonObject< Game >.instance.dataObject.RemoveTaskRewarduUnlockData( data.uid );
                    }
                }
               // Runs whether or not any unlock data was present.
               if ( BattleResultPage.instance != null)
               {
                   BattleResultPage.instance.CanReturn = true;
               }
            }
        }

        // 通过奖励类型选择奖励设置 table
        private static void SetGoldReward( config.Task taskConfig, common.chest_reward rewards)
        {
            // Adds the gold to the player's coin total before building the display. The
            // single-entry list makes TaskRewardPage use its one-slot layout.
            SingletonObject< Game >.instance.dataObject.data.Coin += rewards.money.gold;

            var list = new List< RewardItem.DataModel >();
            RewardItem.DataModel model = new RewardItem.DataModel();
            model.Type     = common.ItemType.GOLD;
            model.Icon     = "task_gold";
            model.ItemName = Localization.Get( "ShopPage_100004" );
            model.Number   = rewards.money.gold;
            list.Add( model );

            TaskRewardPage.DataModel taskModel = new TaskRewardPage.DataModel();
            taskModel.TaskConfig  = taskConfig;
            taskModel.RewardDatas = list;

            TaskRewardPage.instance.SetRewardList( taskModel );
        }

        private static void SetDiamondReward(config.Task taskConfig, common.chest_reward rewards)
        {
            // Same pattern as gold, applied to the diamond total.
            SingletonObject< Game >.instance.dataObject.data.Diamond += rewards.money.diamond;

            var list = new List< RewardItem.DataModel >();
            RewardItem.DataModel model = new RewardItem.DataModel();
            model.Type     = common.ItemType.DIAMOND;
            model.Icon     = "task_diamond";
            model.ItemName = Localization.Get( "ShopPage_100003" );
            model.Number   = rewards.money.diamond;
            list.Add( model );

            TaskRewardPage.DataModel taskModel = new TaskRewardPage.DataModel();
            taskModel.TaskConfig  = taskConfig;
            taskModel.RewardDatas = list;

            TaskRewardPage.instance.SetRewardList( taskModel );
        }

        private static void SetHeroReward( config.Task taskConfig, common.chest_reward rewards)
        {
            var list = new List< RewardItem.DataModel >();
            // Each card adds one entry to the list. TaskRewardPage can display only lists of one
            // or three entries and shows an error prompt for any other count.
            foreach( common.simple_hero item in rewards.card )
            {
                // 先检测 列表 开着 就改 .
                if( HeroPage.instance != null )
                {
                    // When the hero page is open it applies the pieces through CoverData.
                    // Otherwise the first hero with a matching UID gets the count added to Piece,
                    // and if no hero matches nothing changes.
                    HeroPage.instance.CoverData( item.hero_uid , item.itemid, item.count );
                }
                else
                {
                    foreach( common.hero heroItem in SingletonObject< Game >.instance.dataObject.data.heros)
                    {
                        if( heroItem.UID == item.hero_uid )
                        {
                            heroItem.Piece += item.count;
                            break;
                        }
                    }
                }

                // 统一改商店　
                if( ShopPage.instance != null )
                {
                    // Runs in both cases so an open shop updates the dynamic item for this hero.
                    ShopPage.instance.SetDynamicItem( common.GoodsType.HERO, item.itemid );
                }

                // 创建模
                var model = new RewardItem.DataModel();
                model.Type     = common.ItemType.HERO;
                // The Heros indexer throws if the card's itemid has no hero config.
                model.Icon     = SingletonObject< Game >.instance.configObject.Heros[item.itemid].Icon;
                model.ItemName = Localization.Get( SingletonObject< Game >.instance.configObject.Heros[item.itemid].Name );
                model.Number   = item.count;
           
                list.Add( model );
            }

            TaskRewardPage.DataModel taskModel = new TaskRewardPage.DataModel();
            taskModel.TaskConfig  = taskConfig;
            taskModel.RewardDatas = list;
            TaskRewardPage.instance.SetRewardList( taskModel );
        }

        // 设置材料奖励
        private static void SetMaterialReward(config.Task taskConfig, common.chest_reward rewards)
        {
            // Passes the reward count with the fixed material id 300001. An open forge page then
            // refreshes its material number.
            SingletonObject< Game >.instance.dataObject.SetMaterialData( 300001, rewards.material.count );
            if( ForgePage.instance != null)
            {
                ForgePage.instance.SetMaterialNumber();
            }
            var list = new List< RewardItem.DataModel >();
            RewardItem.DataModel model = new RewardItem.DataModel();
            model.Type     = common.ItemType.MATERIAL;
            model.Icon     = "task_material";
            model.ItemName = Localization.Get( "ShopPage_100008" );
            model.Number   = rewards.material.count;
            list.Add( model );

            TaskRewardPage.DataModel taskModel = new TaskRewardPage.DataModel();
            taskModel.TaskConfig  = taskConfig;
            taskModel.RewardDatas = list;

            TaskRewardPage.instance.SetRewardList( taskModel );
        }

        // 去掉红点 .
        private void RemoveRedDot( GameObject obj )
        {
            // Removes the task prompt data with the value 1 and then redraws the main page red dot
            // if that page exists.
            SingletonObject< Game >.instance.promptManager.RemoveData( PromptManager.DataType.TASK, 1 );

            if( MainPage.instance != null )
            {
                MainPage.instance.SetRedDot();
            }
        }
    }
}
