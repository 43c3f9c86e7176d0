using UnityEngine;

namespace config
{
	/// <summary>
	/// Skill definition; SkillType holds one of the ESkillType values, stored as an int.
	/// </summary>
	public class Skill : IConfigEntity<int>
	{
		/// <summary>
		///技能ID
		/// </summary>
		public int SkillId;
		/// <summary>
		///技能系名字
		/// </summary>
		public string SkillName;
		/// <summary>
		///技能种类
		/// </summary>
		public int SkillType;
		/// <summary>
		///技能范围
		/// </summary>
		public int Radius;
		/// <summary>
		///附带BUFF效果
		/// </summary>
		public int SkillBuff;
		/// <summary>
		///该技能是否对目标生效
		/// </summary>
		public int BuffTarget;
		/// <summary>
		///技能图标
		/// </summary>
		public string SkillIcon;


		public Skill()
		{
		}



		public int getID()
		{
			return SkillId;
		}

		public override string ToString()
		{
			// SkillId is left out of this text form.
			return "Skill :{ "
				+ "SkillName:" + SkillName + "," + "SkillType:" + SkillType + "," + "Radius:" + Radius
				+ "," + "SkillBuff:" + SkillBuff + "," + "BuffTarget:" + BuffTarget + "," + "SkillIcon:" + SkillIcon
				+"}"
				;
		}
		/// <summary>
		/// The numbers match the int stored in SkillType, so they must not be renumbered.
		/// </summary>
		public enum ESkillType{
			Hurt = 1, 			//伤害
			Cure =2,			//治疗
			Whole =3			//全体
		}
	}
}
