/*
 * Config entry that holds one tip text; getID returns ID as its key, and ToString prints both
 * fields for logging.
 */
using UnityEngine;

namespace config
{
	public class Tips : IConfigEntity<int>
	{
		/// <summary>
		///id
		/// </summary>
		public int ID;
		/// <summary>
		///提示内容
		/// </summary>
		public string Des;


		public Tips()
		{
		}



		public int getID()
		{
			return ID;
		}

		public override string ToString()
		{
			return "Tips:{ "
				+ "ID:" + ID + "," + "Des:" + Des
				+"}"
				;
		}
	}
}
