/*
 * Shows one player task in a row, picked by its slot position in the shared game data. Init stores
 * the slot index, SetDirty marks the row stale, and Refresh rebuilds it only while it is stale: it
 * finds the task at that slot, loads its config when the task id changes, and updates the progress
 * display. The replace button sends a replace request for the task. On success the response swaps
 * the task at that slot in the shared list, lowers the count of remaining replacements and asks
 * TaskPage to redraw every row.
 */
using System;
using UnityEngine;
using common;
using config;
using net;
using ProtoBuf;
using slg_message;
using util;

namespace View
{
    public class TaskItem : MonoBehaviour
    {
        //GameObject
        public GameObject taskParent;

        // UILabel
        public UILabel taskName;
        public UILabel taskDescribe;
        public UILabel taskProgess;

        // UISlider
        public UISlider progess;
        // UISprite
        public UISprite rewardIcon;
        //UILabel
        public UILabel rewardNumber;

        // UIButton
        public UIButton updateButton;

        // UISprite
        public UISprite completedIcon;

        /// <summary>
        /// Config of the task now shown, or null when the slot is empty. Refresh compares its Id
        /// with the current task's id to decide whether the labels and reward icon must be redrawn.
        /// </summary>
        private Task _taskConfig;
        /// <summary>
        /// Starts true so the first Refresh always builds the row.
        /// </summary>
        private bool _dirty = true;
        /// <summary>
        /// Slot position, matched against each task's pos field. TaskPage.InitTaskData sets it from
        /// the item's order in its list.
        /// </summary>
        private int _index;

        public Task myConfig
        {
            get
            {
                return _taskConfig;
            }
        }
        /// <summary>
        /// Replacement is allowed only for tasks whose config Type is 2, and only while the player
        /// has replacements left. It reads _taskConfig, so it needs a loaded config.
        /// </summary>
        private bool _replacable
        {
            get
            {
                if ( _taskConfig.Type != 2)
                {
                    return false;
                }
                return SingletonObject< Game >.instance.dataObject.data.leftTaskReplace > 0;
            }
        }

        // Use this for initialization
        public void Init( int index )
        {
            // The index must match the pos values the server gives tasks, or no task is ever found
            // for this row.
            _index = index;
        }

        // Use this for initialization
        void Awake()
        {
            // Both parts stay hidden until Refresh decides whether the slot holds a task or is
            // completed.
            NGUITools.SetActive( taskParent, false );
            NGUITools.SetActive( completedIcon.gameObject, false);
        }

        // Use this for initialization
        void Start()
        {
            // Plain assignment replaces any click handler already on the button.
            UIEventListener.Get( updateButton.gameObject ).onClick = this.UpdateTask;
        }

        // state changed , set dirty ;
        public void SetDirty()
        {
            _dirty = true;
        }

        /// <summary>
        /// Does nothing unless the row is dirty. With no task at this slot, it shows the completed
        /// icon and clears the config. Otherwise it reloads the config only when the task id
        /// changed, then updates the replace button and progress. Example: progress 3 with Target
        /// 10 gives the label "3 / 10" and a slider value of 0.3.
        /// </summary>
        public void Refresh()
        {
            if ( _dirty )
            {
                // get task info ;
                task taskData = _GetData();
                if( taskData == null )
                {
                    NGUITools.SetActive( this.taskParent, false );
                    NGUITools.SetActive( this.completedIcon.gameObject, true );
                    _taskConfig = null;
                }
                else
                {
                    if ( _taskConfig == null || taskData.id != _taskConfig.Id )
                    {
                        // get config 
                        if( !SingletonObject<Game>.instance.configObject.Task.TryGetValue( taskData.id, out _taskConfig ) )
                        {
                            Debug.LogError( "[TaskItem.Refresh] task config not found ID " + taskData.id );
                            // Returning here skips the reset of _dirty, so the next Refresh tries
                            // the lookup again.
                            return;
                        }

                        _ShowTaskInfo();
                    }

                    // get can replace ;
                    updateButton.gameObject.SetActive( _replacable );

                    // set slider value ;
                    taskProgess.text = taskData.progress + " / " + _taskConfig.Target;
                    // Both operands are cast to float so that 3 / 10 gives 0.3 rather than integer
                    // 0.
                    progess.value = (float)taskData.progress / (float)_taskConfig.Target;
                }
            }

            _dirty = false;
        }

        /// <summary>
        /// Returns the first task whose pos equals this row's index, or null when none matches.
        /// </summary>
        private common.task _GetData()
        {
                return SingletonObject< Game >.instance.dataObject.data.tasks.Find( (i) =>
            {
                return i.pos == _index;
            });
        }

        /// <summary>
        /// Makes the task panel visible and sets the labels and reward icon by RewardType. Gold,
        /// diamond and material show the count; hero hides it. Types 5 and 6 only log a warning and
        /// keep the previous sprite name. Any other value leaves the icon untouched. The reward
        /// number text is set in every case, even when it is hidden.
        /// </summary>
        private void _ShowTaskInfo()
        {
            // on task.

            NGUITools.SetActive( taskParent, true );
            NGUITools.SetActive( completedIcon.gameObject, false );

            // set label;
            taskName.text = Localization.Get( _taskConfig.Name );
            taskDescribe.text = Localization.Get( _taskConfig.Des );

            // set reward ;
            switch ( _taskConfig.RewardType)
            {
            case 1:
                rewardIcon.spriteName = "type_gold";
                NGUITools.SetActive( rewardNumber.gameObject, true );
                break;
            case 2:
                rewardIcon.spriteName = "type_diamond";
                NGUITools.SetActive( rewardNumber.gameObject, true );
                break;
            case 3:
                rewardIcon.spriteName = "type_hero";
                NGUITools.SetActive( rewardNumber.gameObject, false );
                break;
            case 4:
                rewardIcon.spriteName = "type_material";
                NGUITools.SetActive( rewardNumber.gameObject, true );
                break;
            case 5:
                Debug.LogWarning( "尚不支持图纸任务" );
                NGUITools.SetActive( rewardNumber.gameObject, true );
                break;
            case 6:
                Debug.LogWarning( "尚不支持皮肤任务" );
                NGUITools.SetActive( rewardNumber.gameObject, false );
                break;
            }
            rewardNumber.text = _taskConfig.Reward.ToString();
        }

        /// <summary>
        /// On a click it re-reads the slot's task and checks replacement again, then sends the
        /// task's uid to "Game.TaskReplace". The reply is handled in _ReplaceResponse.
        /// </summary>
        private void UpdateTask( GameObject obj )
        {
            common.task taskData = _GetData();
            if( taskData != null && this._replacable )
            {
                slg_message.replace_task_request requestData = new slg_message.replace_task_request();
                requestData.uid = taskData.uid;
                SingletonObject< Game >.instance.netObject.Request< slg_message.replace_task_response >( "Game.TaskReplace", requestData, _ReplaceResponse, false );
            }
        }

        private void _ReplaceResponse( IExtensible obj )
        {
            slg_message.replace_task_response res = obj as slg_message.replace_task_response;
            // On success the remaining replacement count drops by one before the position check.
            // It therefore drops even when no task sits at the returned position.
            if( NetService.CheckSuccess( res.err_code ))
            {
                // successed . 
                SingletonObject< Game >.instance.dataObject.data.leftTaskReplace -= 1;
                // RemoveAll returns how many tasks it removed; zero means the new task's pos
                // matched no existing slot, and the new task is then not added.
                if(SingletonObject< Game >.instance.dataObject.data.tasks.RemoveAll( (i) =>
                {
                    return i.pos == res.new_task.pos;
                } ) > 0 )
                {
                    SingletonObject< Game >.instance.dataObject.data.tasks.Add( res.new_task );
                    
                    // TaskContent.
                    TaskPage.instance.ForceRefreshAll();
                }
                else
                {
                    Debug.LogError( "[TaskItem._ReplaceResponse] replace task failed , invalid pos ");
                }
            }
            else
            {
                // failed .
                Debug.LogError( " replace task failed. ");
            }
        }
    }
}
