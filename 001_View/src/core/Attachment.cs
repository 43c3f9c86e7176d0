/*
 * Links a unit on the board to a skill script found by skillClassName, and passes cast effects on
 * to that script. Init must run before any Cast call: it stores the battle, camp, type and unit
 * data, takes the MapUnit on the same GameObject, and fetches and prepares the script object.
 * Remove asks the battle controller to drop this attachment by the unit's UID.
 */
using UnityEngine;
using System.Collections.Generic;
using LSharp.skill;
using util;
using common;

namespace core
{
	public class Attachment:MonoBehaviour
	{
		public string skillClassName;

		battle_unit.unit_type _type;
		battle_unit _unitData;
		MapUnit _mapUnit;
		BattleCtrl _battle;
		IAttachment _scriptObject;
		Camp _camp;

		public BattleCtrl Battle{get{return _battle;}}
		/// <summary>
		/// Reads the unit data set in Init, so it works only after Init.
		/// </summary>
		public long UID
		{
			get{return _unitData.uid;}
		}
		public MapUnit Unit
		{
			get{return _mapUnit;}
		}

		public Camp Camp
		{
			get{return _camp;}
		}

        public override string ToString()
        {
            string ret = "\n type " + _type;
            ret += "\n UID " + UID;
            ret += "\n camp " + _camp;
            ret += "\n skill name " + skillClassName;
            return ret;
        }
        
		public void Init( BattleCtrl battle, Camp camp, battle_unit.unit_type type, battle_unit unitData)
		{
			_camp=camp;
			_type=type;
			_battle = battle;
			_unitData=unitData;
			_mapUnit = GetComponent<MapUnit>();
			InitScript();

		}

		void InitScript()
		{

			IAttachment scriptObject = SingletonObject<Game>.instance.lsharpObject.GetAttachmentObj(skillClassName);
			if (_scriptObject != scriptObject)
			{
				_scriptObject=scriptObject;
			}
			// Prepare runs on every InitScript call, even when the same script object comes back
			// again.
			_scriptObject.Prepare(this);
		}

		//cast the skill and produce the animation
		public void Cast(List<opt_effected> effectDatas)
		{
			string name="SkillComponent.attachment."+skillClassName;
			Debug.Log("add Hero cast begin"+name);
			List<EffectData> lsesffectData=new List<EffectData>();
			for(int i=0;i<effectDatas.Count;i++)
			{
				opt_effected data=effectDatas[i];
				// Each hero_uid is turned into its battle unit, so the script gets the unit
				// together with the raw effect data.
				lsesffectData.Add(new EffectData(){ hero=_battle.GetBattleUnit(data.hero_uid), data=data});
			}

			Debug.Log("add Hero cast before skillScript cast"+name);
			_scriptObject.Cast(lsesffectData);

		}

		public void Cast(List<EffectData> effectDatas)
		{
			_scriptObject.Cast(effectDatas);
		}




		public void Remove()
		{
			_battle.RemoveAttachment(UID);
		}

		public void PlayAnimation()
		{
             
		}
	}
}
