using System;
using UnityEngine;

namespace config
{
	/// <summary>
	/// Item definition keyed by Id; Max is a per-item limit taken from the table.
	/// </summary>
	public class Item : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int Id;
		/// <summary>
		///type
		/// </summary>
		public int Type;
		/// <summary>
		///Quality
		/// </summary>
		public int Quality;
		/// <summary>
		///沙漏名字
		/// </summary>
		public string Name;
		/// <summary>
		///沙漏说明
		/// </summary>
		public string Des;
		/// <summary>
		///限制
		/// </summary>
		public int Max;


		public Item()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// Text form for logging; null Name or Des prints as nothing, since string
			// concatenation treats null as empty.
			return "Item :{ "
				+ "Id:" + Id + "," + "Type:" + Type + "," + "Quality:" + Quality + "," + "Name:" + Name + "," + "Des:" + Des + "," + "Max:" + Max
				+"}"
				;
		}
	}
}
