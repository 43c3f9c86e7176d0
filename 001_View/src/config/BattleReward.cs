/*
 * Config row that pairs a battle property id and name with a gold reward range read from the
 * table.
 */
using System;

namespace config
{
    [Serializable]
    public class RewardGoldRange
    {
        public int min;
        public int max;
    }

    /// <summary>
    ///  This class is config table class of BattleReward
    /// </summary>
    public class BattleRewardGold : IConfigEntity<int>
    {
        public int Id;    /*战斗属性ID*/ 
        public string PropName;    /*属性名称*/ 
        public RewardGoldRange DefaultValue;    /*包含上下限的数组范围ex“[上限值、下限值]” */ 

        public int getID()
        {
        	return Id;
        }
        
        public override string ToString()
        {
            // RewardGoldRange has no ToString override, so this prints its type name instead of
            // its bounds.
            return "BattleRewardGold:{ " + "Id:"+Id+ ",PropName:"+PropName+ ",DefaultValue:" + DefaultValue +  "}";
        }        
    }       
}
