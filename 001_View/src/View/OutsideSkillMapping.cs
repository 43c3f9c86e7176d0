/*
 * Shows a skill's icon and localized name: assigning SkillData looks up the config entry for its
 * ID and updates both widgets, with no click or state handling.
 */
using common;
using config;
using UnityEngine;
using util;

namespace View
{
	public class OutsideSkillMapping : MonoBehaviour
	{
		public UISprite icon;
		public UILabel title;

        private OutSideSkill _skillConfig = null;
		private extra_skill _skillData;

		public extra_skill SkillData
		{
			get{return _skillData;}
			set
			{
				_skillData = value;
				_skillConfig = SingletonObject<Game>.instance.configObject.OutSideSkill[_skillData.ID];
				icon.spriteName = _skillConfig.Icon;
				title.text = Localization.Get (_skillConfig.Name);
			}
		}
	}
}
