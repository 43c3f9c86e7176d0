using UnityEngine;


namespace config
{
	/// <summary>
	///ItemMaterial
	/// </summary>
	public class ItemMaterial : IConfigEntity<int>
	{

		/// <summary>
		///Id
		/// </summary>
		public int Id;

		/// <summary>
		///品质
		/// </summary>
		public int Quality;

		/// <summary>
		///Icon
		/// </summary>
		public string Icon;

		/// <summary>
		///Name
		/// </summary>
		public string Name;

		/// <summary>
		///Des
		/// </summary>
		public string Des;

		/// <summary>
		///最大值
		/// </summary>
		public int Max;

		/// <summary>
		///价格类型
		/// </summary>
		public int PriceType;
		/// <summary>
		///价格
		/// </summary>
		public int Price;


		/// <summary>
		/// Empty constructor for the config loader, which sets the fields after building the
		/// object.
		/// </summary>
		public ItemMaterial()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// This prints with the prefix "Item", the same one Item uses, so log lines from the
			// two classes look alike.
			return "Item :{ "
				+ "Id:" + Id + "," + "Icon:" + Icon + "," + "Quality:" + Quality + "," + "Name:" + Name + ","
				+ "Des:" + Des + "," + "Max:" + Max + ","
				+ "PriceType:" + PriceType + ","
				+ "Price:" + Price
				+ "}"
				;
		}

	}
}
