/*
 * Shows a hero's equipment as pooled cards in an NGUI table, shows the details of the selected
 * card, and applies equip and unequip results to the shared hero and equipment data. SetWarehouse
 * records the target hero and the equipment it wears, then InitUI builds the cards and a coroutine
 * selects the first one after 0.1 s. ShowEquipment fills the detail panel and the replaceData
 * record with target, equipment and current wearer. Button clicks go to the main page service.
 * EquipSuccess and DisboardSuccess later read replaceData to update hero and equipment records and
 * refresh HeroPage, HeroDetailsPage and ForgePage. OnEnable sends every card in use back to the
 * unused pool so a reopen can reuse them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using config;
using common;
using util;

namespace View
{
	public class WarehousePage : UIViewBase
	{
		/// <summary>
		/// Singleton reference; Awake destroys a second instance instead of replacing this one.
		/// </summary>
		public static WarehousePage instance;

		public UISprite blockArea;
		public UIButton returnButton;

		public UIPanel uiPanel;
		public UIPanel itemPanel;
		public UITable itemTable;

		public UIButton disboardButton;
		public UIButton useButton;

		public UISprite icon;
		public UILabel nameLabel;
		public GameObject heroParent;
		public UILabel heroNameLabel;
		public UILabel describeLabel;
		public UILabel attributeLabel;

		private Heros _heroConfig;
		private Dictionary<int, Equipment> equipmentConfigs;
		private List<equipment> equipmentDatas;
		/// <summary>
		/// Equipment ID the target hero wears, as passed to SetWarehouse; InitUI treats 0 as none,
		/// and ShowEquipment compares against it to choose the unequip or equip button.
		/// </summary>
		private int equipmentIDTmp;
		/// <summary>
		/// Filled in two steps, TargetUID by SetWarehouse and EquipmentID and SourceUID by
		/// ShowEquipment, then read by EquipSuccess and DisboardSuccess.
		/// </summary>
		private DataModel replaceData;

		/// <summary>
		/// mList holds the cards in use and mUnused holds hidden cards that CreateEquipmentCard
		/// pops before it instantiates a new prefab.
		/// </summary>
		private List<EquipmentCard> mList = new List<EquipmentCard>();
		private List<EquipmentCard> mUnused = new List<EquipmentCard>();

		//记录装备卡悬挂的信息
		public DataModel ReplaceData
		{ 
			get
			{
				return replaceData;
			}
		}
		
		//记录选中的装备卡
		private EquipmentCard equipmentCard;
		/// <summary>
		/// Write-only: it deselects the previous card, selects the new one and shows its details,
		/// so a null value throws at SelectCard.
		/// </summary>
		public EquipmentCard SelectedCard
		{
			set
			{
				if(equipmentCard != null)
				{
					equipmentCard.CancelSelectCard();
				}
				equipmentCard = value;
				equipmentCard.SelectCard();

				ShowEquipment(equipmentCard.ID);
			}
		}
		
		private void Awake()
		{
			if (instance != null && instance != this)
			{
				Destroy(gameObject);
			}
			else
			{
				instance = this;
			}
			equipmentConfigs = Game.instance.configObject.Equipment;
			equipmentDatas = Game.instance.dataObject.data.equipments;
			replaceData = new DataModel ();

			blockArea.SetAnchor(UICamera.mainCamera.transform);
		}

		private void OnEnable()
		{
			// Hides every card; CreateEquipmentCard reactivates only as many as the next InitUI
			// needs.
			NGUITools.SetActiveChildren(itemTable.gameObject, false);

			//不是初始化时清空表的内容
			if (mList.Count > 0)
			{
				mUnused.AddRange(mList);
				mList.Clear();
			}
		}

		void Start()
		{
			UIEventListener.Get(blockArea.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
			UIEventListener.Get(returnButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_Close;
			UIEventListener.Get(disboardButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_DisboardButton;
			UIEventListener.Get(useButton.gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_EquipButton;
		}

		public override void InitUI ()
		{
			// With no equipment the table and detail panel keep their previous state and no card
			// is selected.
			if(equipmentDatas.Count > 0)
			{
				foreach(var item in equipmentDatas)
				{
					if(equipmentIDTmp != 0 && equipmentIDTmp == item.ID)
					{
						var card = CreateEquipmentCard(item.ID);

						// The prefix puts the worn item in its own group: with equipmentIDTmp 42,
						// item 42 is named "0000000042" and item 7 "1000000007"; D9 zero-pads so
						// string order matches numeric order within each group.
						card.name = "0" + item.ID.ToString("D9");
					}
					else
					{
						var card = CreateEquipmentCard(item.ID);
						card.name = "1" + item.ID.ToString("D9");
					}
				}

				ResetTable();
				// Stopping by name first leaves only one pending selection if InitUI runs twice
				// within 0.1 s.
				StopCoroutine("ShowFirstEquipment");
				StartCoroutine("ShowFirstEquipment");
			}
		}

		//清除表面板的错位
		private void ResetTable()
		{
			// Returns the scroll view to its top and repositions the table at once rather than on
			// a later frame.
			Vector2 panelOffset = itemPanel.clipOffset;
			panelOffset.y = 0f;
			itemPanel.clipOffset = panelOffset;
			itemPanel.transform.localPosition = Vector3.zero;
			
			itemTable.repositionNow = true;
			itemTable.Reposition();
		}

		//设置装备列表
		public void SetWarehouse(long heroUId, int heroId, int equipmentId)
		{
			replaceData.TargetUID = heroUId;
			_heroConfig = Game.instance.configObject.Heros[heroId];
			equipmentIDTmp = equipmentId;
			// InitUI needs replaceData.TargetUID and equipmentIDTmp, so both are set before it
			// runs.
			InitUI();
		}

		//填充装备表
		private EquipmentCard CreateEquipmentCard(int id)
		{
			EquipmentCard temp;

			// Reuses from the end of mUnused so the removal costs nothing; a reused card already
			// has its click listener and UIDragScrollView from creation, so only its ID and active
			// state change.
			if(mUnused.Count > 0)
			{
				temp = mUnused[mUnused.Count - 1];

				mUnused.RemoveAt(mUnused.Count - 1);
				
				temp.ID = id;
				NGUITools.SetActive(temp.gameObject, true);
				mList.Add(temp);
				ViewUtils.InitPrefab(temp.transform);
				return temp;
				
			}
			// A new card gets the select click handler and a UIDragScrollView so dragging a card
			// scrolls the list.
			var clone = ViewUtils.CreateUIPrefab("EquipmentCard", itemTable.transform);
			var cardItem = clone.GetComponent<EquipmentCard>();
			cardItem.ID = id;
			UIEventListener.Get(clone).onClick = Game.instance.mainPageService.ButtonOnClick_SelectEquipment;
			cardItem.gameObject.AddComponent<UIDragScrollView>();
			mList.Add(cardItem);
			return cardItem;
		}

		private EquipmentCard GetFirstEquipment()
		{
			// Takes the table's first child, which is the worn item when it is listed; throws if
			// the table has no children, which InitUI rules out by checking the count.
			EquipmentCard a = itemTable.GetChildList()[0].GetComponent<EquipmentCard>();
			
			return a;
		}

		private IEnumerator ShowFirstEquipment()
		{
			// The 0.1 s delay lets the table reposition before its child order is read;
			// equipmentCard is set directly here, so the setter's deselect of a previous card is
			// skipped.
			yield return new WaitForSeconds(0.1f);
			EquipmentCard card = GetFirstEquipment();
			equipmentCard = card;
			equipmentCard.SelectCard();
			ShowEquipment(equipmentCard.ID);
		}

		public void ShowEquipment(int equipmentId)
		{
			// Throws if equipmentId has no config entry.
			var e = equipmentConfigs[equipmentId];

			icon.spriteName = e.Icon;
			nameLabel.text = Localization.Get(e.Name);
			describeLabel.text = Localization.Get(e.Des);
			attributeLabel.text = Localization.Get(e.AttributeDes);

			if(equipmentIDTmp == equipmentId)
			{
				NGUITools.SetActive(disboardButton.gameObject, true);
				NGUITools.SetActive(useButton.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(disboardButton.gameObject, false);
				NGUITools.SetActive(useButton.gameObject, true);
			}

			// -1 means no wearer; it is replaced only when the item's equipnum is 1 and a hero's
			// Equipment matches.
			replaceData.EquipmentID = equipmentId;
			replaceData.SourceUID = -1;

			foreach(var item in equipmentDatas)
			{
				if(item.ID == equipmentId)
				{
					if(item.equipnum == 1)
					{
						foreach(var heroData in Game.instance.dataObject.data.heros)
						{
							if(item.ID == heroData.Equipment)
							{
								heroNameLabel.text = Localization.Get(Game.instance.configObject.Heros[heroData.ID].Name);
								NGUITools.SetActive(heroParent.gameObject, true);
								replaceData.SourceUID = heroData.UID;
								break;
							}
						}
					}
					else
					{
						NGUITools.SetActive(heroParent.gameObject, false);
					}

					break;
				}
			}
		}

		//装备装备成功
		public void EquipSuccess()
		{
			print("装备成功！");
			// Equipment the target wore before the swap, or -1 if no hero matches TargetUID.
			int btmEquip = -1;
			var heroDatas = Game.instance.dataObject.data.heros;
			foreach(var heroData in heroDatas)
			{
				// Example: item 5 worn by hero A and target B wearing 9 gives A.Equipment 0,
				// B.Equipment 5 and btmEquip 9, and the next loop sets equipnum 1 on item 5 and 0
				// on item 9.
				if(replaceData.SourceUID != -1 && replaceData.SourceUID == heroData.UID)
				{
					heroData.Equipment = 0;
					HeroPage.instance.SetHeroCard(heroData);

				}
				if(replaceData.TargetUID == heroData.UID)
				{
					btmEquip = heroData.Equipment;
					heroData.Equipment = replaceData.EquipmentID;
					HeroPage.instance.SetHeroCard(replaceData.TargetUID);
				}
			}

			foreach(var e in equipmentDatas)
			{
				if(e.ID == replaceData.EquipmentID)
				{
					e.equipnum = 1;
				}

				if(btmEquip != -1 && e.ID == btmEquip)
				{
					e.equipnum = 0;
				}
			}

			HeroDetailsPage.instance.SetEquipment(replaceData.EquipmentID);

			//刷新装备卡信息
			ForgePage.instance.UpdateCard(replaceData.EquipmentID);
			// 0 means the target wore nothing, so only a positive previous ID gets its card
			// refreshed.
			if(btmEquip > 0)
			{
				ForgePage.instance.UpdateCard(btmEquip);
			}
		}
		
		//卸下装备成功
		public void DisboardSuccess()
		{
			print("卸下装备成功！");
			// Relies on ShowEquipment having set EquipmentID to the target's worn item, since the
			// unequip button only shows in that case.
			foreach(var e in equipmentDatas)
			{
				if(e.ID == replaceData.EquipmentID)
				{
					e.equipnum = 0;
					break;
				}
			}
			var heroDatas = Game.instance.dataObject.data.heros;
			foreach(var heroData in heroDatas)
			{
				if(heroData.UID == replaceData.TargetUID)
				{
					heroData.Equipment = 0;
					break;
				}
			}
			
			HeroDetailsPage.instance.SetEquipment(0);
			HeroPage.instance.SetHeroCard(replaceData.TargetUID);

			//刷新装备卡信息
			ForgePage.instance.UpdateCard(replaceData.EquipmentID);
		}

		public override void EnterAnimation (EventDelegate.Callback onComplete)
		{
			// Puts the item list panel one level above the page panel and passes that depth to
			// UIManager before the base animation runs.
			int newDepth = uiPanel.depth + 1;
			itemPanel.depth = newDepth;
			UIManager.SetDepth(newDepth);
			base.EnterAnimation (onComplete);
		}

		/// <summary>
		/// Pending swap: TargetUID is the hero that receives the item, EquipmentID is the chosen
		/// item, SourceUID is its current wearer or -1.
		/// </summary>
		public class DataModel
		{
			private long targetUID;
			private int equipmentID;
			private long sourceUID;

			public long TargetUID
			{
				set
				{
					targetUID = value;
				}
				get
				{
					return targetUID;
				}
			}

			public int EquipmentID
			{
				set
				{
					equipmentID = value;
				}
				get
				{
					return equipmentID;
				}
			}

			public long SourceUID
			{
				set
				{
					sourceUID = value;
				}
				get
				{
					return sourceUID;
				}
			}
		}
	}
}
