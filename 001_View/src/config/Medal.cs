using System;
using UnityEngine;

namespace config
{
	/// <summary>
	/// Plain serializable pair of a type and a count, with both defaulting to zero when no value is
	/// set.
	/// </summary>
	[Serializable()]
	public class MedalProp{
		public int type = 0;
		public int num = 0;
	}

	/// <summary>
	/// Medal definition keyed by MedalId; Visible decides whether it is shown.
	/// </summary>
	public class Medal : IConfigEntity<int>
	{
		/// <summary>
		///徽章ID
		/// </summary>
		public int MedalId;
		/// <summary>
		///徽章是否可见
		/// </summary>
		public bool Visible;
		/// <summary>
		///徽章图标名称
		/// </summary>
		public string Icon;
		/// <summary>
		///徽章名称
		/// </summary>
		public string Name;
		/// <summary>
		///徽章描述
		/// </summary>
		public string Des;


		public Medal()
		{
		}



		public int getID()
		{
			// The key is MedalId, not a field named Id.
			return MedalId;
		}

		public override string ToString()
		{
			return "Medal : {"
				+ "MedalId:" + MedalId + "," + "Visible:" + Visible + "," + "Icon:" + Icon + "," + "Name:" + Name + "," + "Des:" + Des
				+"}"
				;
		}
	}
}
