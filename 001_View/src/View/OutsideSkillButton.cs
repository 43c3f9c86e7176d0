/*
 * Drives one skill card in the outside-skill list. The OutsideSkillData setter loads the card's
 * icon, localized name and round count from config by skill ID. Four state methods (ReplaceTarget,
 * UseObject, UnusedObject, LockObject) each clear the click delegate, set the icon tint and
 * overlays, and re-register click handlers on the main-page service and the page singleton. The
 * data setter must run before any state method, because LockObject reads the skill ID. Selected
 * and CancelSelected play the "Button" clip forward or in reverse, and OnEnable resets those
 * visuals whenever a pooled card is reactivated.
 */
using common;
using config;
using UnityEngine;
using util;

namespace View
{
	public class OutsideSkillButton : MonoBehaviour
	{
		public UISprite icon;
		public UILabel title;
		public UISprite selectBG;
		public UILabel cdLabel;
		public UISprite useBG;
		public UISprite lockBG;
		public Animation selectAnimation;
		public GameObject updateEffect;

		private OutSideSkill _skillConfig = null;
		private string lockPrompt;
		private extra_skill outsideSkillData;

		public extra_skill OutsideSkillData
		{
			get{return outsideSkillData;}
			set
			{
				outsideSkillData = value;
				// The config entry is looked up by the skill's ID on every assignment, so a reused
				// card picks up the new skill's icon, name and round count.
				_skillConfig = SingletonObject<Game>.instance.configObject.OutSideSkill[outsideSkillData.ID];
				icon.spriteName = _skillConfig.Icon;
				title.text = Localization.Get (_skillConfig.Name);
				// cdLabel may be absent on the prefab; then only the icon and title change.
				if (cdLabel != null) {
					cdLabel.text = _skillConfig.Round.ToString ();
				}
				
			}
		}

		/// <summary>
		/// True after ReplaceTarget or UseObject and false after UnusedObject or LockObject, since
		/// only the first two activate useBG.
		/// </summary>
		public bool inUse
		{
			get{return useBG.gameObject.activeSelf;}
		}

		public void InitCard()
		{
			if (selectBG != null) {
				NGUITools.SetActive (selectBG.gameObject, false);
			}
			if (selectAnimation != null) {
				selectAnimation.transform.localScale = Vector3.one;
			}
			if (updateEffect != null) {
				NGUITools.SetActive (updateEffect, false);
			}
		}

		public void OnEnable()
		{
		    InitCard ();
		}

		public void SlotTarget()
		{
    		UIEventListener.Get (gameObject).onClick = SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OutsideSkillButton;
		}

		public void ReplaceTarget()
		{
			// Assigning null first drops the handlers of the previous state, so switching a reused
			// card between states does not stack them.
			UIEventListener.Get (gameObject).onClick = null;
			icon.color = Color.black;
			NGUITools.SetActive(useBG.gameObject,true);
			NGUITools.SetActive(lockBG.gameObject, false);
			UIEventListener.Get (gameObject).onClick += SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OutsideSkillCard;
			UIEventListener.Get (gameObject).onClick += OutsideSkillPage.instance.NotReplace;
		}

		public void UseObject()
		{
			UIEventListener.Get (gameObject).onClick = null;
			icon.color = Color.black;
			NGUITools.SetActive(useBG.gameObject,true);
			NGUITools.SetActive(lockBG.gameObject, false);
			UIEventListener.Get (gameObject).onClick += SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OutsideSkillCard;
			UIEventListener.Get (gameObject).onClick += OutsideSkillPage.instance.NotReplace;
		}

		public void UnusedObject()
		{
			UIEventListener.Get (gameObject).onClick = null;
			icon.color = Color.white;
			NGUITools.SetActive(useBG.gameObject,false);
			NGUITools.SetActive(lockBG.gameObject, false);

			UIEventListener.Get (gameObject).onClick += SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OutsideSkillCard;
			UIEventListener.Get (gameObject).onClick +=  OutsideSkillPage.instance.CanReplace;
		}

		public void LockObject()
		{
			UIEventListener.Get (gameObject).onClick = null;
			icon.color = Color.black;
			NGUITools.SetActive(useBG.gameObject,false);
			NGUITools.SetActive(lockBG.gameObject, true);

			UIEventListener.Get (gameObject).onClick += SingletonObject<Game>.instance.mainPageService.ButtonOnClick_OutsideSkillCard;
			UIEventListener.Get (gameObject).onClick +=  OutsideSkillPage.instance.NotReplace;
			bool hasFindOutsideSkill = false;
			// Takes the description of the first unlock pool whose Unlock_FullSkill list contains
			// this skill's ID. The inner break only leaves the inner loop, so the flag stops the
			// outer one.
			foreach(var pool in SingletonObject<Game>.instance.configObject.UnlockPool.Values)
			{
				foreach (var skillId in pool.Unlock_FullSkill)
				{
					if(OutsideSkillData.ID == skillId)
					{
						lockPrompt = Localization.Get(pool.Unlock_Des);
						hasFindOutsideSkill = true;
						break;
					}
				}

				if(hasFindOutsideSkill)
				{
					break;
				}
			}

			if (!hasFindOutsideSkill)
			{
				lockPrompt = Localization.Get("TipPage_100024");
			}
				                   
			// Added last, so the prompt runs after the card and NotReplace handlers, in
			// registration order.
			UIEventListener.Get (gameObject).onClick += ShowLockPrompt;
		}

		void ShowLockPrompt(GameObject obj)
		{
		    PromptInfoPage.instance.ShowPromptInfo(lockPrompt);
		}

		public void CancelSelected()
		{
			NGUITools.SetActive (selectBG.gameObject, false);
			// Starting at the clip's end with speed -1 plays it backwards, reversing what Selected
			// played.
			selectAnimation ["Button"].time = selectAnimation ["Button"].length;
			selectAnimation ["Button"].speed = -1;
			selectAnimation.Play ("Button");
		}

		public void Selected()
		{
			NGUITools.SetActive (selectBG.gameObject, true);
			selectAnimation ["Button"].time = 0;
			selectAnimation ["Button"].speed = 1;
			selectAnimation.Play ("Button");
		}

		public void UpdateEffect()
		{
			// Turning the effect off and then on re-enables it even when it was already active, so
			// it restarts.
			if(updateEffect!=null)
			{
				NGUITools.SetActive(updateEffect,false);
			}
			if(updateEffect!=null)
			{
				NGUITools.SetActive(updateEffect,true);
			}
		}
	}
}
