/*
 * Shows the outside-skill selection page used to swap a skill into the active team.
 * SetOutsideSkill rebuilds the card list from pooled OutsideSkillButton instances. Owned skills
 * come first, each marked as the target, in the team, or unused. Locked cards follow, for config
 * skills flagged OwnImmediate that the player lacks. Clicking an unused card calls CanReplace,
 * which records it as the source in ReplaceData and reveals the replace button; other cards call
 * NotReplace and hide it. Selecting a card fills a detail panel with its icon, name, description
 * and round count.
 */
using common;
using config;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace View
{
	public class OutsideSkillPage : UIViewBase
	{
		/// <summary>
		/// Cards reach CanReplace and NotReplace through this reference; Awake destroys any second
		/// page object.
		/// </summary>
		public static OutsideSkillPage instance;
		public UIPanel uiPanel;
		public UIPanel itemPanel;
		public UITable outsideSkillTable;
		public UISprite blockArea;
		public GameObject closeButton;
		public UILabel selectSkillName;
		public UISprite selectSkillIcon;
		public UILabel selectSkillDescribe;
		public UILabel cdLabel;
		public UIButton replaceButton;

		private OutSideSkill _skillConfig = null;
		/// <summary>
		/// Cards currently shown; mUnusedOutsideSkills holds hidden cards that HasOutsideSkill
		/// hands out again.
		/// </summary>
		private List<OutsideSkillButton> mListOutsideSkills = null;
		private List<OutsideSkillButton> mUnusedOutsideSkills = null;
		private OutsideSkillButton selectOutsideSkill;
		private DataModel replaceData;
		private bool isReplaceSkill;
        /// <summary>
        /// Starts as an empty delegate, so OnDisable can invoke it without a null check.
        /// </summary>
        public event functional closeEvent = delegate { };

		public OutsideSkillButton SelectOutsideSkill
		{
			// Cancels the old card's highlight before highlighting the new one; assigning null
			// only clears the current selection.
			set
			{
				if(selectOutsideSkill!=null)
				{
					selectOutsideSkill.CancelSelected();
				}
				selectOutsideSkill = value;
				if(selectOutsideSkill!=null)
				{
					selectOutsideSkill.Selected();
					Selected(selectOutsideSkill.OutsideSkillData);
				}
			}
		}

		public DataModel ReplaceData
		{
			get{return this.replaceData;}
		}

		public bool IsReplaceSkill
		{
			get{return this.isReplaceSkill;}
		}

		void Awake()
		{
			if (instance != null && instance != this){
			    Destroy (gameObject);
			} else {
			    instance = this;
			}
			replaceData = new DataModel ();
			mListOutsideSkills = new List<OutsideSkillButton>();
			mUnusedOutsideSkills = new List<OutsideSkillButton> ();
			isReplaceSkill = false;

			// Anchors the block area to the main UI camera; clicks on it reach
			// ButtonOnClick_CloseAll, registered in InitUI.
			blockArea.SetAnchor (UICamera.mainCamera.transform);
		}

		void OnDisable()
		{
		    closeEvent ();
		}

		void Start()
		{
		    InitUI ();
		}

		public override void InitUI()
		{
    		UIEventListener.Get (blockArea.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;
    		UIEventListener.Get (closeButton).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_CloseAll;

    		UIEventListener.Get (replaceButton.gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_ReplaceSkill; 
		}

		public void SetOutsideSkill(extra_skill target)
		{
			NGUITools.SetActive (replaceButton.gameObject, false);
			// Moves every shown card into the pool and hides them all, so each rebuild starts from
			// an empty visible list.
			if(mListOutsideSkills.Count>0)
			{
				mUnusedOutsideSkills.AddRange (mListOutsideSkills);
				mListOutsideSkills.Clear ();
			}

			foreach(var skill in mUnusedOutsideSkills)
			{
				NGUITools.SetActive (skill.gameObject, false);
			}

			// Set before the loop because the FindIndex predicate below compares team slots
			// against TargetID.
			replaceData.TargetID = target.ID;

			// 查询阵容里出战的额外技
			int curSelectTeam = SingletonObject<Game>.instance.dataObject.data.active_team;
			List<extra_skill> skills = SingletonObject<Game>.instance.dataObject.data.skills;
			List<int> fightingSkillIDs = SingletonObject<Game>.instance.dataObject.data.select_teams [curSelectTeam].select_skills;
			// Starts with every config skill whose OwnImmediate is 1. The next loop removes those
			// the player already has, leaving only the skills shown as locked.
			List<int> ownIDs = new List<int> ();
			foreach(var skillConfig in SingletonObject<Game>.instance.configObject.OutSideSkill.Values)
			{
				if(skillConfig.OwnImmediate == 1)
				{
					ownIDs.Add(skillConfig.Id);
				}
			}

			foreach(var skill in skills)
			{
				if(ownIDs.Contains (skill.ID))
				{
					ownIDs.Remove (skill.ID);
				}
			}

			int itemIndex = 0;
			foreach(var skill in skills)
			{
				OutsideSkillButton currentOutsideSkill = HasOutsideSkill ();
				if(currentOutsideSkill==null)
				{
					GameObject outsideSkillObejct = ViewUtils.CreateUIPrefab ("OutsideSkillButton", outsideSkillTable.transform);
					// Zero-padded to ten digits so that names compare as strings in item order;
					// e.g. index 3 becomes "0000000003" and comes before "0000000012".
					outsideSkillObejct.name = itemIndex.ToString ("D10");
					OutsideSkillButton outsideSkillComponent = outsideSkillObejct.GetComponent<OutsideSkillButton> ();
					outsideSkillComponent.OutsideSkillData = skill;
					mListOutsideSkills.Add (outsideSkillComponent);
					currentOutsideSkill = outsideSkillComponent;
				}
				else
				{
					currentOutsideSkill.name = itemIndex.ToString ("D10");
					currentOutsideSkill.transform.parent = outsideSkillTable.transform;
					currentOutsideSkill.OutsideSkillData = skill;
					// A reused card is reparented under the table and given new data, which also
					// refreshes its icon and title.
					ViewUtils.InitPrefab (currentOutsideSkill.transform);
				}

				if(fightingSkillIDs.Contains(currentOutsideSkill.OutsideSkillData.ID))
				{
					// 出战额外技
					if(currentOutsideSkill.OutsideSkillData.ID == target.ID)
					{
						currentOutsideSkill.ReplaceTarget ();
						// Highlighting happens in InitSelected after a 0.1 s wait, not
						// immediately.
						StartCoroutine (InitSelected (currentOutsideSkill));
						// Index of the target within the team's select_skills; e.g. with [5, 9,
						// 12] and target 9 this stores 1. When the target is not in the team this
						// line does not run, and TargetPosition keeps its earlier value.
						replaceData.TargetPosition = fightingSkillIDs.FindIndex (FindIndex);
					}
					else
					{
						currentOutsideSkill.UseObject ();
					}


				} else
				{
					currentOutsideSkill.UnusedObject ();
				}
				++itemIndex;
			}

			// Each locked card gets a new extra_skill carrying only the ID, and is placed after
			// all owned skills.
			foreach(var outsideSkillID in ownIDs)
			{
				OutsideSkillButton currentOutsideSkill = HasOutsideSkill ();
				config.OutSideSkill outsideSkillConfig = SingletonObject<Game>.instance.configObject.OutSideSkill[outsideSkillID];
				extra_skill skillData = new extra_skill ();
				skillData.ID = outsideSkillID;
				if(currentOutsideSkill==null)
				{
					GameObject outsideSkillObejct = ViewUtils.CreateUIPrefab ("OutsideSkillButton", outsideSkillTable.transform);
					outsideSkillObejct.name = itemIndex.ToString ("D10");
					OutsideSkillButton outsideSkillComponent = outsideSkillObejct.GetComponent<OutsideSkillButton> ();
					outsideSkillComponent.OutsideSkillData = skillData;
					mListOutsideSkills.Add (outsideSkillComponent);
					currentOutsideSkill = outsideSkillComponent;
				}
				else
				{
					currentOutsideSkill.name = itemIndex.ToString ("D10");
					currentOutsideSkill.transform.parent = outsideSkillTable.transform;
					currentOutsideSkill.OutsideSkillData = skillData;
					ViewUtils.InitPrefab (currentOutsideSkill.transform);
				}
				currentOutsideSkill.LockObject();
				itemIndex++;
			}

			outsideSkillTable.repositionNow = true;
			outsideSkillTable.Reposition ();
		}

		IEnumerator InitSelected(OutsideSkillButton outsideSkill)
		{
			yield return new WaitForSeconds (0.1f);
			// Assigns the field directly rather than through SelectOutsideSkill, so no previous
			// card is cancelled here.
			selectOutsideSkill = outsideSkill;
			selectOutsideSkill.Selected ();
			Selected(selectOutsideSkill.OutsideSkillData);
		}

		bool FindIndex(int id)
		{
			if (id == replaceData.TargetID) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Pops the last pooled card, reactivates it (which runs its OnEnable reset) and moves it
		/// to the shown list. It returns null when the pool is empty, so the caller creates a new
		/// prefab.
		/// </summary>
		public OutsideSkillButton HasOutsideSkill()
		{
			if(mUnusedOutsideSkills.Count>0)
			{
				OutsideSkillButton skill = mUnusedOutsideSkills [mUnusedOutsideSkills.Count - 1];
				mUnusedOutsideSkills.RemoveAt (mUnusedOutsideSkills.Count - 1);
				NGUITools.SetActive (skill.gameObject, true);
				mListOutsideSkills.Add (skill);
				return skill;
			}

			return null;
		}

		public override void EnterAnimation(EventDelegate.Callback onComplete)
		{
			// Puts the item panel one step above the page panel and passes that depth to UIManager
			// before the base animation runs.
			int depth = uiPanel.depth+1;
			itemPanel.depth = depth;
			UIManager.SetDepth (depth);
			base.EnterAnimation (onComplete);
		}

		void Selected(extra_skill outsideSkillData)
		{
			_skillConfig = SingletonObject<Game>.instance.configObject.OutSideSkill[outsideSkillData.ID];
			selectSkillIcon.spriteName = _skillConfig.Icon;
			selectSkillName.text = Localization.Get (_skillConfig.Name);
			selectSkillDescribe.text = Localization.Get (_skillConfig.Des);
			cdLabel.text = _skillConfig.Round.ToString ();
		}

		public void CanReplace(GameObject obj)
		{
            // Only unused owned cards register this handler, so the replace button appears only
            // for a skill outside the team; source position -1 marks that it has no team slot.
            isReplaceSkill = true;
			NGUITools.SetActive(replaceButton.gameObject,true);

			OutsideSkillButton outsideSkillButton = obj.GetComponent<OutsideSkillButton>();
			this.replaceData.SourceID = outsideSkillButton.OutsideSkillData.ID;
			this.replaceData.SourcePosition = -1;
		}
			
		public void NotReplace(GameObject obj)
		{
			isReplaceSkill = false;
			NGUITools.SetActive (replaceButton.gameObject, false);
		}

		/// <summary>
		/// Describes a pending swap: the source is the unused skill chosen to enter, the target is
		/// the team skill being replaced, and TargetPosition is its slot index.
		/// </summary>
		public class DataModel
		{
			private int sourceID;
			private int sourcePosition;
			private int targetID;
			private int targetPosition;

			public int SourceID
			{
				get{return sourceID;}
				set{sourceID = value;}
			}

			public int SourcePosition
			{
				get{return sourcePosition;}
				set{sourcePosition = value;}
			}

			public int TargetID
			{
				get{return targetID;}
				set{targetID = value;}
			}

			public int TargetPosition
			{
				get{return targetPosition;}
				set{targetPosition = value;}
			}
		}
	}
}
