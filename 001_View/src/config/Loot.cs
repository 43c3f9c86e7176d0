using UnityEngine;

namespace config
{
	/// <summary>
	/// Loot entry; Time is a count of turns the effect lasts, not a time in seconds.
	/// </summary>
	public class Loot : IConfigEntity<int>
	{
		/// <summary>
		///id
		/// </summary>
		public int Id;
		/// <summary>
		///战利品名称
		/// </summary>
		public string Name;
		/// <summary>
		///战利品效果
		/// </summary>
		public string Effect;
		/// <summary>
		///效果回合数
		/// </summary>
		public int Time;


		public Loot()
		{
		}



		public int getID()
		{
			return Id;
		}

		public override string ToString()
		{
			// Effect is printed as raw text here, with no parsing.
			return "Loot :{ "
				+ "Id:" + Id + "," + "Name:" + Name + "," + "Effect:" + Effect + "," + "Time:" + Time
				+"}"
				;
		}
	}
}
