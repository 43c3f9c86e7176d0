
namespace config
{
    /// <summary>
    ///  This class is config table class of Buff
    /// </summary>
    public class Buff : IConfigEntity<int>
    {
        public int BuffId;    /*BUFF id*/ 
        public string BuffName;    /*BUFF name*/ 
        public string Des;    /*描述*/ 
        public int BuffType;    /*BUFF类型*/ 
        public int BuffGain;    /*BUFF增益类型*/ 
        public int Visual;    /*状态栏可视化类型*/ 
        public int Value;    /*数值*/ 
        public int Round;    /*显示时间*/ 
        public int TurnPoint;    /*作用时机*/ 
        public string Icon;    /*技能图标*/ 

        /// <summary>
        /// BuffId, not a field named Id, is the table key.
        /// </summary>
        public int getID()
        {
        	return BuffId;
        }
        
        public override string ToString()
        {
            return "Buff :{ " + "BuffId:"+BuffId+ ",BuffName:"+BuffName+ ",Des:"+Des+ ",BuffType:"+BuffType+ ",BuffGain:" + BuffGain + ",Visual:" + Visual + ",Value:" + Value + ",Round:" + Round + ",TurnPoint:" + TurnPoint + ",Icon:" + Icon + "}";
        }        
    }       
}
