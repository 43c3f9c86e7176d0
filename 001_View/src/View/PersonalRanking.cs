/*
 * Drives the personal tab of the ladder page. It holds local and global ranking lists, feeds them
 * to a UIWrapContent through InitializeItem, and keeps a separate row for the local player in
 * myRank. The Local and Global buttons set ladderType and swap the visible groups. An empty list
 * asks the main-page service for data, and the LocalDatas or GlobalDatas setters then locate the
 * player's own rank. Lists shorter than dataLimit are treated as having no data, and the reward
 * button uses the local rank to pick an EloReward entry.
 */
using common;
using config;
using slg_message;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace View
{
	public class PersonalRanking : MonoBehaviour {
	    /// <summary>
	    /// Minimum list length to show a ranking; HasData rejects anything shorter, e.g. a list of
	    /// 9 entries.
	    /// </summary>
	    int dataLimit = 10;
		public UILabel personalTabTitle;
		public UIWrapContent uiWrapContent;
		public GameObject localParent, globalParent;
		public UILabel localCompetitionLabel, globalCompetitionLabel;
		public UILabel residualTime;
		public UIButton rewardButton;
		public UIButton ruleButton;
		public UIButton globalButton;
		public UISprite globalButtonBG;
		public UIButton localButton;
		public UISprite localButtonBG;
		public PersonalRankButton myRank;
		Color selectTabColor = new Color(1,206f/255,58f/255);
		List<player_ladder> localDatas = new List<player_ladder>();
		List<player_ladder> globalDatas = new List<player_ladder>();
		int myLocalRank;
		UIToggle personalTab;
		ladder_type ladderType;
		int seasonId;
		long closeTime,openTime;
		bool isShowReward;

        public ladder_type LadderType
        {
            get { return ladderType; }
        }

		public int SeasonId
		{
			set
			{
				seasonId = value;
				localCompetitionLabel.text = string.Format(Localization.Get("RankingList_100006"),seasonId);
				globalCompetitionLabel.text = string.Format(Localization.Get("RankingList_100006"),seasonId);
			}
		}

		public long CloseTime
		{
			set
			{
				closeTime = value;
				// CloseTime and OpenTime both write residualTime, so the label shows whichever was
				// set last.
				residualTime.text = string.Format(Localization.Get("RankingList_100007"),TimestampUtils.GetFormatTime(closeTime,TimestampUtils.ShowTimeType.DAY));
			}
		}

		public long OpenTime
		{
			set
			{
				openTime = value;
				residualTime.text = string.Format(Localization.Get("RankingList_100010"),TimestampUtils.GetFormatTime(openTime,TimestampUtils.ShowTimeType.DAY));
			}
		}

		public List<player_ladder> LocalDatas
		{
			set
			{
				localDatas = value;
				int length = localDatas.Count;
				if(HasData(length))
				{
					for(int i=0;i<length;i++)
					{
						// Stores a 1-based rank; e.g. a match at index 4 gives rank 5. Without a
						// match, myLocalRank becomes 0 and the row shows unranked.
						if(localDatas[i].player_id == SingletonObject<Game>.instance.dataObject.data.uid)
						{
							myLocalRank = i+1;
							myRank.SetInfo(localDatas[i],myLocalRank);
							return;
						}
					}

					myLocalRank = 0;
					myRank.SetInfo();
				}
			}
		}

		/// <summary>
		/// Same search as LocalDatas, but the global rank is only displayed, not kept.
		/// </summary>
		public List<player_ladder> GlobalDatas
		{
			set
			{
				globalDatas = value;
				int length = globalDatas.Count;
				if(HasData(length))
				{
					for(int i=0;i<length;i++)
					{
						if(globalDatas[i].player_id == SingletonObject<Game>.instance.dataObject.data.uid)
						{
							myRank.SetInfo(globalDatas[i],i+1);
							return;
						}
					}

					myRank.SetInfo();
				}
			}
		}

		public bool IsShowReward
		{
			set{isShowReward = value;}
		}

		void Awake () {
			uiWrapContent.onInitializeItem = InitializeItem;
			personalTab = gameObject.GetComponent<UIToggle>();
		}

		void Start()
		{
			UIEventListener.Get(personalTab.gameObject).onClick = SetPersonal;
			UIEventListener.Get(rewardButton.gameObject).onClick = ShowReward;
			UIEventListener.Get(ruleButton.gameObject).onClick = ShowRule;
			UIEventListener.Get(localButton.gameObject).onClick = SelectedLocal;
			UIEventListener.Get(globalButton.gameObject).onClick = SelectedGlobal;
		}

		public void Init()
		{
			localDatas.Clear();
			globalDatas.Clear();
		}

		bool HasData(int length)
		{
			// On a short list this hides the rows, shows a tip and resets the player's row before
			// returning false, so callers do not repeat those steps.
			if(length < dataLimit)
			{
				string tips = Localization.Get("TipPage_100025");
				NGUITools.SetActive(uiWrapContent.gameObject,false);
  				PromptInfoPage.instance.ShowPromptInfo (tips);
				myRank.SetInfo ();
				return false;
			}

			NGUITools.SetActive(uiWrapContent.gameObject,true);
			return true;
		}

		/// <summary>
		/// Item indices run downward from 0, so -realIndex is the list index and -realIndex+1 the
		/// rank. minIndex limits scrolling to the list, at most 100 rows: 37 entries give -36 and
		/// 250 give -99. Rows past the end are hidden.
		/// </summary>
		void InitializeItem (GameObject go, int wrapIndex, int realIndex)
		{
			int localCount = localDatas.Count;
			int globalCount = globalDatas.Count;
			if(ladderType==ladder_type.PERSONAL_LOCAL&&localCount>0){
				if(localCount>=100){
					uiWrapContent.minIndex =-99;
				}else{
					uiWrapContent.minIndex =-(localCount-1);
				}
				if(-realIndex<localCount)
				{
					go.GetComponent<PersonalRankButton>().SetInfo(localDatas[-realIndex],-realIndex+1);
					NGUITools.SetActive(go,true);
				}else{
					NGUITools.SetActive(go,false);
				}
			}else if(ladderType==ladder_type.PRESONAL_GLOBAL&&globalCount>0){
				if(globalCount>=100){
					uiWrapContent.minIndex =-99;
				}else{
					uiWrapContent.minIndex =-(globalCount-1);
				}

				if(-realIndex<globalCount)
				{
					go.GetComponent<PersonalRankButton>().SetInfo(globalDatas[-realIndex],-realIndex+1);
					NGUITools.SetActive(go,true);
				}else{
					NGUITools.SetActive(go,false);
				}
			}
		}

		public void TabOnChange(){
			if(personalTab.value){
				personalTabTitle.color = selectTabColor;
			}else{
				personalTabTitle.color = Color.white;
			}
		}

		public void SetPersonal (GameObject obj) {
			personalTab.value = true;
			SelectedLocal(null);
		}

		/// <summary>
		/// Resets the ladder page's scroll view, panel position and clip offset before re-sorting,
		/// so a switched list starts from its top.
		/// </summary>
		public void SortBasedOnScrollMovement(){
            HighLadderPage.instance.ItemScrollView.ResetPosition ();
            HighLadderPage.instance.itemPanel.transform.localPosition = Vector3.zero;
            HighLadderPage.instance.itemPanel.clipOffset = Vector2.zero;
			uiWrapContent.SortBasedOnScrollMovement ();
		}

		void ShowReward(GameObject obj)
		{
			int length = localDatas.Count;
			// Needs at least dataLimit local entries and isShowReward set; otherwise a tip is
			// shown instead of the reward page.
			if(HasData(length) && isShowReward)
			{
				int rewardId =-1;
				// Only ranks 1 to 100 are looked up. Entries with a 0 bound are skipped, and the
				// first entry whose Min..Max contains the rank wins; e.g. rank 7 matches Min 4,
				// Max 10. With no match, or no rank, -1 is passed to the reward page.
				if(myLocalRank >0 && myLocalRank<=100){
					foreach(var eloReward in SingletonObject<Game>.instance.configObject.EloReward.Values)
					{
						if(eloReward.Min == 0 || eloReward.Max == 0){
							continue;
						}else if(myLocalRank>=eloReward.Min && myLocalRank<=eloReward.Max){
							rewardId = eloReward.Id;
							break;
						}
					}
				}else{
					rewardId = -1;
				}
				UIManager.CreateUI("CompetitionRewardPage", false, false);
				CompetitionRewardPage.instance.SetInfo(rewardId);
			}else
			{
				string tips = Localization.Get("TipPage_100026");
				PromptInfoPage.instance.ShowPromptInfo (tips);
			}
		}

		void ShowRule(GameObject obj)
		{
			UIManager.CreateUI("CompetitionRulePage", false, false);
		}

		public void SelectedLocal(GameObject obj)
		{
			NGUITools.SetActive(localParent,true);
			NGUITools.SetActive(globalParent,false);
			ladderType = ladder_type.PERSONAL_LOCAL;
			localButtonBG.spriteName = "button_bg11";
			globalButtonBG.spriteName = "button_bg12";
			int length = localDatas.Count;
			// An empty list requests data from the service instead of drawing rows; a non-empty
			// list repeats the own-rank search and refreshes the rows.
			if(length==0){
				SingletonObject<Game>.instance.mainPageService.ButtonOnClick_GetHighLadderList(null);
			}else if(HasData(length))
			{
				// Reset first, so the unranked row remains when the player is absent from the
				// list.
				myRank.SetInfo();
				for(int i=0;i<length;i++)
				{
					if(localDatas[i].player_id == SingletonObject<Game>.instance.dataObject.data.uid)
					{
						myLocalRank = i+1;
						myRank.SetInfo(localDatas[i],myLocalRank);
						break;
					}
				}
				SortBasedOnScrollMovement();
			}
		}

		public void SelectedGlobal(GameObject obj)
		{
			NGUITools.SetActive(localParent,false);
			NGUITools.SetActive(globalParent,true);
			ladderType = ladder_type.PRESONAL_GLOBAL;
			localButtonBG.spriteName = "button_bg12";
			globalButtonBG.spriteName = "button_bg11";
			int length = globalDatas.Count;
			if(length==0){
				SingletonObject<Game>.instance.mainPageService.ButtonOnClick_GetHighLadderList(null);
			}else if(HasData(length))
			{
				myRank.SetInfo();
				for(int i=0;i<length;i++)
				{
					if(globalDatas[i].player_id == SingletonObject<Game>.instance.dataObject.data.uid)
					{
						myRank.SetInfo(globalDatas[i],i+1);
						break;
					}
				}
				SortBasedOnScrollMovement();
			}
		}
	}
}
