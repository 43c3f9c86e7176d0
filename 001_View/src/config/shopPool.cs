using System;
using UnityEngine;


namespace config
{
	/// <summary>
	///ShopPool
	/// </summary>
	public class ShopPool : IConfigEntity<int>
	{

		/// <summary>
		///商品池ID
		/// </summary>
		public int Id;

		/// <summary>
		///货架ID
		/// </summary>
		public int ShelveId;

		/// <summary>
		///商品类型
		/// </summary>
		public int Type;

		/// <summary>
		///商品ID
		/// </summary>
		public int ItemId;

		/// <summary>
		///获取概率
		/// </summary>
		public int Rate;


		/// <summary>
		/// Empty constructor for the config loader.
		/// </summary>
		public ShopPool()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// No comma comes before "Rate:", so ItemId and Rate run together in the text.
			return "ShopPool :{"
				+ "Id:" + Id + "," + "ShelveId:" + ShelveId + "," + "Type:" + Type + "," + "ItemId:" + ItemId + "Rate:" + Rate + "}"
				;
		}

	}
}
