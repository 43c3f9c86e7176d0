using System;
using UnityEngine;

namespace config
{
	/// <summary>
	/// Task definition; Object only matters when Type is 2, as its own comment says.
	/// </summary>
	public class Task : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int Id;
		/// <summary>
		///任务类型
		/// </summary>
		public int Type;
		/// <summary>
		///任务名称
		/// </summary>
		public string Name;
		/// <summary>
		///任务描述
		/// </summary>
		public string Des;
		/// <summary>
		///动作
		/// </summary>
		public int Action;
		/// <summary>
		///对象，只有任务类型为2时候有效 1：指定英雄 2：指定英雄职业 3：指定宝物 4：指定技能 5：指定芯片
		/// </summary>
		public int Object;
		/// <summary>
		///目标
		/// </summary>
		public int Target;
		/// <summary>
		///奖励物品类型
		/// </summary>
		public int RewardType;
		/// <summary>
		///奖励物品
		/// </summary>
		public int Reward;
		/// <summary>
		///任务时间
		/// </summary>
		public int Cd;
		/// <summary>
		///刷新时间
		/// </summary>
		public int Refresh;
		/// <summary>
		///体力
		/// </summary>
		public int Power;
		/// <summary>
		///徽章
		/// </summary>
		public int MedalId;
		/// <summary>
		///UnlockId
		/// </summary>
		public int Unlock_Id;


		/// <summary>
		/// Empty constructor for the config loader.
		/// </summary>
		public Task()
		{
		}



		public int getID()
		{
			return Id;
		}
public override string ToString()
{
	// No comma comes between Power and MedalId, so those two values run together in the text.
	return "Task:{"
					+ "Id:" + Id + "," + "Type:" + Type + "," + "Name:" + Name + "," + "Des:" + Des + "," + "Action:" + Action + "," + "Object:" + Object + "," + "Target:" + Target + "," + "RewardType:" + RewardType
					+ "," + "Reward:" + Reward + "," + "Cd:" + Cd + "," + "Refresh:" + Refresh + "," + "Power:" + Power + "MedalId:" + MedalId + "," + "Unlock_Id:" + Unlock_Id
				+"}"
				;
}
	}
}
