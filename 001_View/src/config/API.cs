
namespace config
{
    /// <summary>
    ///  This class is config table class of API
    /// </summary>
    public class API : IConfigEntity<int>
    {
        public int Id;/*ID*/
        public string Key;/*关键词 */
        public string Value;/*URI*/

        /// <summary>
        /// Table lookup key for this row.
        /// </summary>
        public int getID()
        {
        	return Id;
        }
        
        public override string ToString()
        {
            return "API:{ " + "Id:"+Id+ ",Key:"+Key+ ",Value:"+Value+ "}";
        }        
    }       
}
