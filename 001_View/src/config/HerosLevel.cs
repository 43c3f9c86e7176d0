using UnityEngine;

namespace config
{
	/// <summary>
	/// One row of hero stats for a single level; several rows can share a HerosId, one per level.
	/// </summary>
	public class HerosLevel : IConfigEntity<int>
	{
		/// <summary>
		///Id
		/// </summary>
		public int HerosId;
		/// <summary>
		///Level
		/// </summary>
		public int Level;
		/// <summary>
		///Attack
		/// </summary>
		public int Attack;
		/// <summary>
		///Hp
		/// </summary>
		public int Hp;
		/// <summary>
		///派遣所需武器碎片
		/// </summary>
		public int Piece;
		/// <summary>
		///派遣消耗强水
		/// </summary>
		public int Cost;
		/// <summary>
		///治疗量
		/// </summary>
		public int Cure;
		/// <summary>
		///技能效果Dec1
		/// </summary>
		public string SkillDes1;
		/// <summary>
		///技能效果Dec2
		/// </summary>
		public string SkillDes2;


		public HerosLevel()
		{
		}



		public int getID()
		{
			// The key is HerosId alone, so rows of one hero at different levels share the same id;
			// Level is not part of it.
			return HerosId;
		}

		public override string ToString()
		{
			return "HerosLevel :{ "
				+ "HerosId:" + HerosId + "," + "Level:" + Level + "," + "Attack:" + Attack + "," + "Hp:" + Hp + "," + "Piece:" + Piece + "," + "Cost:" + Cost + "," + "Cure:" + Cure + "," + "SkillDes1:" + SkillDes1 + "," + "SkillDes2:" + SkillDes2
				+"}"
				;
		}
	}
}
