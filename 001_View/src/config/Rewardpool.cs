using System;
using System.Collections.Generic;
using UnityEngine;

namespace config
{
	/// <summary>
	/// One reward slot: the count lies between cmin and cmax, the number of picks between tmin and
	/// tmax, weighted by rate.
	/// </summary>
	[Serializable()]
	public class Drop{
		/// <summary>
		///reward type
		/// </summary>
		public int type = 0;
		/// <summary>
		///least reward number
		/// </summary>
		public int cmin = 0;
		/// <summary>
		///max reward number
		/// </summary>
		public int cmax = 0;
		/// <summary>
		///max pick num
		/// </summary>
		public int tmax = 0;
		/// <summary>
		///least pick num
		/// </summary>
		public int tmin = 0;
		/// <summary>
		///reward rate
		/// </summary>
		public int rate = 0;
	}
	/// <summary>
	/// Extra drop that can name a specific id, with a count between cmin and cmax and a weight from
	/// rate.
	/// </summary>
	[Serializable()]
	public class ExtraDrop{
		/// <summary>
		///reward type
		/// </summary>
		public int type = 0;
		/// <summary>
		///optional id
		/// </summary>
		public int id = 0;
		/// <summary>
		///least reward number
		/// </summary>
		public int cmin = 0;
		/// <summary>
		///max reward number
		/// </summary>
		public int cmax = 0;
		/// <summary>
		///reward rate
		/// </summary>
		public int rate = 0;
	}


	/// <summary>
	/// Reward pool holding a weighted list of drops, a list of extra drops and an int array
	/// RewardAdd.
	/// </summary>
	public class RewardPool : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int Id;
		/// <summary>
		///战利品描述
		/// </summary>
		public string Des;
		/// <summary>
		///RewardAdd
		/// </summary>
		public int[] RewardAdd;
		/// <summary>
		///额外掉落
		/// </summary>
		public List<ExtraDrop> ExtraReward;
		/// <summary>
		///战利品
		/// </summary>
		public List<Drop> Reward;


		public RewardPool()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// Arrays and lists print as their type names, not their contents, and no comma comes
			// before ExtraReward.
			return "RewardPool:{ "
				+ "Id:" + Id + "," + "Des:" + Des + "," + "RewardAdd:" + RewardAdd + "ExtraReward:" + ExtraReward + "," + "Reward:" + Reward
				+"}"
				;
		}
	}
}
