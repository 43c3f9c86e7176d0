/*
 * Config rows that list the grid cells an attack range covers. Each cell is read as a row and
 * column pair and turned into a core.Index on demand.
 */
using System;
using System.Collections.Generic;

namespace config
{
    [Serializable]
    public class CoordinateHolder
    {
        public int row;
        public int col;

        public core.Index Convert()
        {
            // Returns a new core.Index on each call, copying both fields.
            return new core.Index { col = col, row = row };
        }
    }
    /// <summary>
    ///  This class is config table class of AttackRadius
    /// </summary>
    public class AttackRadius : IConfigEntity<int>
    {
        public int RadiusId;    /*范围ID*/ 
        public List<CoordinateHolder> Coordinate;    /*范围*/ 

        public int getID()
        {
        	return RadiusId;
        }
        
        public override string ToString()
        {
            return "AttackRadius :{ " + "RadiusId:" + RadiusId + "'}";
        }
    }    
}
