using UnityEngine;

namespace config
{ 
	/// <summary>
	/// Maps one purchasable to its store product ids; ItemType and ItemId name what the purchase
	/// grants.
	/// </summary>
	public class Product : IConfigEntity<int>
	{
		/// <summary>
		///ID
		/// </summary>
		public int Id;
		/// <summary>
		///AppleProductID
		/// </summary>
		public string AppleProductID;
		/// <summary>
		///GooglePlaykey
		/// </summary>
		public string GoogleProductID;
		/// <summary>
		///productType
		/// </summary>
		public string ProductType;
		/// <summary>
		///itemType
		/// </summary>
		public int ItemType;
		/// <summary>
		///itemID
		/// </summary>
		public int ItemId;


		public Product()
		{
		}

		public int getID()
		{
			// The lookup is by the internal Id, not by either store product string.
			return Id;
		}

		public override string ToString()
		{
			// The printed order differs from the field order, with the Google id first.
			return "Product:{ "
				+ "Id:" + Id + "," + "GoogleProductID:" + GoogleProductID + "," + "AppleProductID:" + AppleProductID + "," + "ProductType:" + ProductType + ","
				+ "ItemType:" + ItemType + "," + "ItemId:" + ItemId
				+"}"
				;
		}
	}
}
