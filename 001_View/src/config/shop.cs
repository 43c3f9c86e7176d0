using UnityEngine;


namespace config
{
	/// <summary>
	///Shop
	/// </summary>
	public class Shop : IConfigEntity<int>
	{

		/// <summary>
		///商店ID
		/// </summary>
		public int ShopId;

		/// <summary>
		///商品类型
		/// </summary>
		public int GoodsType;

		/// <summary>
		///商品ID
		/// </summary>
		public int GoodsId;

		/// <summary>
		///折扣
		/// </summary>
		public int Discount;

		/// <summary>
		///持续时间
		/// </summary>
		public int Lasttime;


		/// <summary>
		/// Empty constructor for the config loader.
		/// </summary>
		public Shop()
		{
		}



		public int getID()
		{
			// The key is ShopId, so the table holds at most one goods line per shop id.
			return ShopId;
		}

		public override string ToString()
		{
			return "Shop :{"
				+ "ShopId:" + ShopId + "," + "GoodsType:" + GoodsType + "," + "GoodsId:" + GoodsId + "," + "Discount:" + Discount + "," + "Lasttime:" + Lasttime
				+ "}"
				;
		}

	}
}
