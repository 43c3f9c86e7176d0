using System;
using UnityEngine;

namespace config
{
	/// <summary>
	/// Out-of-battle skill; Buff holds a buff id, and Round and Radius are ints read from the
	/// table.
	/// </summary>
	public class OutSideSkill : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int Id;
		/// <summary>
		///Name
		/// </summary>
		public string Name;
		/// <summary>
		///Quality
		/// </summary>
		public int Quality;
		/// <summary>
		///Round
		/// </summary>
		public int Round;
		/// <summary>
		///Type
		/// </summary>
		public int Type;
		/// <summary>
		///Radius
		/// </summary>
		public int Radius;
		/// <summary>
		///BuffID
		/// </summary>
		public int Buff;
		/// <summary>
		///Des
		/// </summary>
		public string Des;
		/// <summary>
		///Icon
		/// </summary>
		public string Icon;
		/// <summary>
		///Effect
		/// </summary>
		public string Effect;
		/// <summary>
		///OwnImmediate
		/// </summary>
		public int OwnImmediate;


		/// <summary>
		/// Empty constructor for the config loader.
		/// </summary>
		public OutSideSkill()
		{
		}



		public int getID()
		{
			// The key is Id; Buff refers to another table and is not itself a key here.
			return Id;
		}

		public override string ToString()
		{
			return "OutSideSkill:{"
				+ "Id:" + Id + ","
				+ "Name:" + Name + ","
				+ "Quality:" + Quality + ","
				+ "Round:" + Round + ","
				+ "Type:" + Type + ","
				+ "Radius:" + Radius + ","
				+ "Buff:" + Buff + ","
				+ "Des:" + Des + ","
				+ "Icon:" + Icon + ","
				+ "Effect:" + Effect + ","
				+ "OwnImmediate:" + OwnImmediate
				+ "}"
				;
		}
	}
}
