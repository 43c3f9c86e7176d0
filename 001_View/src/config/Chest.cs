
namespace config
{
    /// <summary>
    ///  This class is config table class of Chest
    /// </summary>
    public class Chest : IConfigEntity<int>
    {
        public int ChestId;    /*宝箱ID*/ 
        public string Name;    /*宝箱名称*/ 
        public string Des;    /*宝箱描述*/ 
        public string icon;    /*宝箱图标*/ 
        public string Effect;    /*开箱特效*/ 
        public int Time;    /*倒计时间*/ 
        public int RewardPool;    /*奖励池*/ 
        public int PriceType;    /*宝箱价格类型*/ 
        public int Price;    /*宝箱价格*/ 

        /// <summary>
        /// ChestId is the table key.
        /// </summary>
        public int getID()
        {
        	return ChestId;
        }
        
        public override string ToString()
        {
            return "Chest : {ChestId:"+ChestId+ ",Name:"+Name+ ",Des:"+Des+ ",icon:"+icon+ ",Effect:" + Effect + ",Time:" + Time + ",RewardPool:" + RewardPool + ",PriceType:" + PriceType + ",Price:" + Price + "}";
        }        
    }       
}
