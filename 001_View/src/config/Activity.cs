using System;

namespace config
{
    /// <summary>
    /// A day code with an hour and minute; day values follow the table's own codes.
    /// </summary>
    public class LoopDate
    {
        /// <summary>
        ///  日期，0每日；1周一;2周二;3周三;4周四 ;5周五 ;6周六 ;7周日；88属性副本日期、89无尽的挑战。
        /// </summary>
        public int day;

        /// <summary>
        ///  时
        /// </summary>
        public int hour;

        /// <summary>
        ///  分
        /// </summary>
        public int minute;

    }
    /// <summary>
    ///  This class is config table class of Activity
    /// </summary>
    public class Activity : IConfigEntity<int>
    {
        public int Id;/*活动ID*/
        public int Type;/*类型*/
        public LoopDate StartTime;/*开始时间*/
        public LoopDate EndTime;/*结束时间*/
        public int Reward;/*奖励类型*/
        public float RewardValue;/*奖励倍率*/

        public int getID()
        {
        	return Id;
        }
        
        public override string ToString()
        {
            // LoopDate has no ToString, so the times print as the type name.
            return "Activity:{ " + "Id:"+Id+ ",Type:"+Type+ ",StartTime:" + StartTime + "EndTime:" + EndTime + ",Reward:"+Reward+ ",RewardValue:"+RewardValue+ "}";
        }        
    }       
}
