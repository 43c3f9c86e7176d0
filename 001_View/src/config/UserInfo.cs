using UnityEngine;

namespace config
{
	/// <summary>
	/// Player info row keyed by UserId, holding the currency and cup counts.
	/// </summary>
	public class UserInfo : IConfigEntity<int>
	{
		/// <summary>
		///ID
		/// </summary>
		public int UserId;
		/// <summary>
		///用户名
		/// </summary>
		public string UserName;
		/// <summary>
		///阵营
		/// </summary>
		public int Camp;
		/// <summary>
		///金币数量
		/// </summary>
		public int Coin;
		/// <summary>
		///钻石数量
		/// </summary>
		public int Diamond;
		/// <summary>
		///奖杯数量
		/// </summary>
		public int Cup;
		/// <summary>
		/// 头像
		/// </summary>
		public int Head;


		public UserInfo()
		{
		}



		public int getID()
		{
			return UserId;
		}

		public override string ToString()
		{
			// Prints every field for logging.
			return "UserInfo :{ "
				+ "UserId:" + UserId + "," + "UserName:" + UserName + "," + "Camp:" + Camp + "," + "Coin:" + Coin 
				+ "," + "Diamond:" + Diamond + "," + "Cup:" + Cup + "," + "Head:" + Head
				+"}"
				;
		}
	}
}
