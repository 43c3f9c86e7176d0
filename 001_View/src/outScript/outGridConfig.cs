/*
 * Config creator that fills a two-level table of grid object kinds. Each of seven row keys maps to
 * its own dictionary over the same seven column keys, each holding a boolean flag. create returns
 * a new RealObj per call, and FillGridMutexMap writes into a map the caller supplies.
 */
using System;
using System.Collections.Generic;
using core;
using config;
using UnityEngine;
using LSharp.skill;

namespace outScript
{
    namespace gridConfig
    {
        class CheckGridConfig : IConfigCreator
        {


            public CheckGridConfig()
            {
            }

            public IConfig create()
            {                
                return new RealObj();
            }



            public class RealObj : LConfigBase, IConfig
            {
                public RealObj():base()
                {
                }

                /// <summary>
                /// Uses Add throughout, so the target map must not already hold any of the seven
                /// keys. Otherwise Add throws midway and the map stays partly filled. The table is
                /// not symmetric: the "HeroTrue" row flags "Mine", but the "Mine" row does not flag
                /// "HeroTrue".
                /// </summary>
                public void FillGridMutexMap(Dictionary<string, Dictionary<string, Boolean>> mutexMap)
                {
					// Both hero rows flag only "Apple" and "Mine".
					var map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", false);
					map.Add("Apple", true);
					map.Add("Mine", true);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", false);
					mutexMap.Add("HeroTrue", map);
					
					// Each row gets a new dictionary, so rows share no entries.
					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", false);
					map.Add("Apple", true);
					map.Add("Mine", true);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", false);
					mutexMap.Add("HeroFalse", map);
					
					// The "Apple" row flags only the two tower kinds.
					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", false);
					map.Add("Apple", false);
					map.Add("Mine", false);
					map.Add("Block", false);
					map.Add("TowerTrue", true);
					map.Add("TowerFalse", true);
					mutexMap.Add("Apple", map);
					
					// The "Mine" row flags "HeroFalse" and "TowerFalse".
					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", true);
					map.Add("Apple", false);
					map.Add("Mine", false);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", true);
					mutexMap.Add("Mine", map);

					// The "Block" row flags only "HeroFalse".
					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", true);
					map.Add("Apple", false);
					map.Add("Mine", false);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", false);
					mutexMap.Add("Block", map);
					

					// Both tower rows flag nothing.
					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", false);
					map.Add("Apple", false);
					map.Add("Mine", false);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", false);
					mutexMap.Add("TowerFalse", map);


					map = new Dictionary<string, bool>();
					map.Add("HeroTrue", false);
					map.Add("HeroFalse", false);
					map.Add("Apple", false);
					map.Add("Mine", false);
					map.Add("Block", false);
					map.Add("TowerTrue", false);
					map.Add("TowerFalse", false);
					mutexMap.Add("TowerTrue", map);
                }
  
     
            }
        }

        /// <summary>
        /// Holds no state; RealObj derives from it.
        /// </summary>
        class LConfigBase
        {
            public LConfigBase()
            {
            }
        }

    }
}
