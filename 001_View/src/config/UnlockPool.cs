using UnityEngine;

namespace config
{
	/// <summary>
	/// Unlock pool keyed by Unlock_Id; its arrays list the heroes, forges and skills made
	/// available, with mutex counterparts.
	/// </summary>
	public class UnlockPool : IConfigEntity<int>
	{
		/// <summary>
		///特性池ID
		/// </summary>
		public int Unlock_Id;
		/// <summary>
		///特性英雄池可出现英雄ID
		/// </summary>
		public int[] Unlock_Hero;
		/// <summary>
		///类似英雄ID
		/// </summary>
		public int[] MutexUnlock_Hero;
		/// <summary>
		///Unlock_Forge
		/// </summary>
		public int[] Unlock_Forge;
		/// <summary>
		///MutexUnlock_Forge
		/// </summary>
		public int[] MutexUnlock_Forge;
		/// <summary>
		///Unlock_FullSkill
		/// </summary>
		public int[] Unlock_FullSkill;
		/// <summary>
		///Unlock_Des
		/// </summary>
		public string Unlock_Des;


		public UnlockPool()
		{
		}



		public int getID()
		{
			return Unlock_Id;
		}

		public override string ToString()
		{
			// Arrays print as their type names here, not their elements.
			return "UnlockPool:{ "
				+ "this.Unlock_Id:" + Unlock_Id + "," + "Unlock_Hero:" + Unlock_Hero + "," + "MutexUnlock_Hero:" + MutexUnlock_Hero + "," + "Unlock_Forge:" + Unlock_Forge + "," + "MutexUnlock_Forge:" + MutexUnlock_Forge + "," + "Unlock_FullSkill:" + Unlock_FullSkill + "," + "Unlock_Des:" + Unlock_Des
				+"}"
				;
		}
	}
}
