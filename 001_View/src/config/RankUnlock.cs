using UnityEngine;

namespace config
{
	/// <summary>
	/// Links a rank range, RankMin to RankMax, to an unlock pool through Unlock_Id.
	/// </summary>
	public class RankUnlock : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int Id;
		/// <summary>
		///RankMin
		/// </summary>
		public int RankMin;
		/// <summary>
		///RankMax
		/// </summary>
		public int RankMax;
		/// <summary>
		///Unlock_Id
		/// </summary>
		public int Unlock_Id;


		public RankUnlock()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// Prints the raw bounds; this method does not check that RankMin is no greater than
			// RankMax.
			return "RankUnlock:{ "
				+ "Id:" + Id + "," + "RankMin:" + RankMin + "," + "RankMax:" + RankMax + "," + "Unlock_Id:" + Unlock_Id
				+"}"
				;
		}
	}
}
