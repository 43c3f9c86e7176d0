/*
 * Keeps the buffs on one BattleHero: each buff ID maps to a script created by the LSharp object,
 * and each script maps to its config entry. Buff deltas from the server's effect data drive it.
 * ADD entries create scripts, and other entries are routed by buff ID to the matching script's
 * turn, move, attack or hurt hooks. CanMove, CanCastSkill and IngnoreZd combine the answers of all
 * current scripts. Awake must run before the other calls so that hero is set.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using util;
using LSharp.buff;


namespace core
{
    /// <summary>
    /// 挂在person 上 buff 的管理对象
    /// 功能:添加、删除buff，逐回合执行buff 的脚本， 查询buff 脚本的一个属性值(GetData(string))
    /// 
    /// </summary>
    public class BuffComponent : MonoBehaviour
    {
        /// <summary>
        /// The BattleHero on the same transform, set in Awake. AddBuff reads its alive flag, and
        /// the turn logs read its data.
        /// </summary>
        BattleHero hero;
        BattleHero createrhero;//谁放的buff
        //编号和脚本的相关映射
        private Dictionary<int, IBuff> idScriptDic = new Dictionary<int, IBuff>();
        /// <summary>
        /// Reverse map from script to config, filled and emptied together with idScriptDic.
        /// </summary>
        private Dictionary<IBuff, config.Buff> scriptConfigDic = new Dictionary<IBuff, config.Buff>();
        public Dictionary<int, IBuff> BuffIds
        {
            get {
                return idScriptDic;
            }
        }

        void Awake()
        {
            hero = this.transform.GetComponent<BattleHero>();
        }

        public void AddBuff(bool isMyTurn, common.opt_effected ed)
        {
            // Only ADD entries of the delta list are applied here. Entries of other change types
            // are ignored.
            var data = ed.buff_delta_data;
            foreach (var d in data)
            {
                if (d.changeType == battle_buff.ChangeType.ADD)
                {
                    AddBuff(isMyTurn, d,false);
                }
            }
        }

        /// <summary>
        /// 添加一个buff,添加的方法有T回合分配的、技能效果带来的
        /// </summary>
        /// <param name="isMyTurn"></param>
        /// <param name="buff"></param>
        /// <param name="isReconnect"></param>
        public void AddBuff(bool isMyTurn, common.battle_buff buff,bool isReconnect)
        {
            // A dead hero takes no new buffs, and no script is created for it.
            if (!hero.alive)
            {
                return;
            }

            Debug.Log(" Add buff "+buff.buff_id);
            config.Buff config = SingletonObject<Game>.instance.configObject.Buff[buff.buff_id];
            IBuff script = SingletonObject<Game>.instance.lsharpObject.CreateBuff(buff.buff_id);
            // One script per buff ID: a second ADD for an ID already held throws from
            // Dictionary.Add after the script has been created.
            idScriptDic.Add(buff.buff_id, script);
            scriptConfigDic.Add(script, config);

            // OnAdd runs after both maps hold the script, so the script is already registered
            // while it sets itself up.
            script.OnAdd(this, hero, config, isMyTurn, buff,isReconnect);
        }

        /// <summary>
        /// 移除所有buff
        /// </summary>
        public void RemoveAll()
        {
            // Copies the scripts to an array before calling OnRemove, so the callbacks cannot
            // disturb the dictionary enumeration. Both maps are emptied only after every callback
            // has run.
            IBuff[] bs = new IBuff[idScriptDic.Count];
            int index = 0;
            foreach (var kvp in idScriptDic.Values)
            {
                bs[index] = kvp;
                index++;
            }

            for (int i = 0; i < bs.Length; i++)
            {
                IBuff b = bs[i];
                b.OnRemove();
            }
            scriptConfigDic.Clear();
            idScriptDic.Clear();
        }

        /// <summary>
        /// 移除该位责人物一个buffID的buff
        /// </summary>
        /// <param name="buff_id"></param>
        public void RemoveBuff(int buff_id)
        {
            // Drops the script from both maps without calling OnRemove, unlike RemoveAll.
            if (idScriptDic.ContainsKey(buff_id))
            {
                IBuff script = idScriptDic[buff_id];
              
                scriptConfigDic.Remove(script);
                idScriptDic.Remove(buff_id);
                
            }
            else
            {
                Debug.Log("  public void RemoveBuff(int buff_id) buffid not in dic=="+buff_id);
            }
            
        }

        public void OnTurnBegin(bool myTurn, List<common.opt_effected> effs)
        {
            // Starts from every current script, and each script that receives a delta is taken off
            // this list. For example, with buffs 7 and 9 held and a delta only for 7, script 7
            // gets its delta and script 9 gets OnTurnBegin(myTurn, null).
            List<IBuff> clearBuffs = new List<IBuff>(idScriptDic.Values);
            foreach (var ed in effs)
            {
                // The effs list itself must not be null. Null entries inside it are skipped.
                if (ed != null)
                    foreach (var buff in ed.buff_delta_data)
                    {
                        Debug.Log("buff is "+buff.buff_id+"buffuid is"+buff.buff_uid);
                        if (idScriptDic.ContainsKey(buff.buff_id))
                        {
                            IBuff b = idScriptDic[buff.buff_id];
                            b.OnTurnBegin(myTurn, buff);
                            // A script with several deltas this turn is called once per delta.
                            // Removing it from clearBuffs again changes nothing.
                            clearBuffs.Remove(b);
                        }
                        else
                        {
                            Debug.Log("buff end is " + buff.buff_id + "buffuid is" + buff.buff_uid+ "heroid" + hero.data.ID);
                        }
                    }
            }

            foreach (var buff in clearBuffs)
            {
                buff.OnTurnBegin(myTurn, null);
            }
        }

        public void OnTurnEnd(bool myTurn, List<common.opt_effected> effs)
        {
            // Same pattern as OnTurnBegin: scripts without a delta this turn get OnTurnEnd with
            // null.
            List<IBuff> clearBuffs = new List<IBuff>(idScriptDic.Values);
            foreach (var ed in effs)
            {
                if (ed != null)
                foreach (var buff in ed.buff_delta_data)
                {
                    if (idScriptDic.ContainsKey(buff.buff_id))
                    {
                        IBuff b = idScriptDic[buff.buff_id];
                        b.OnTurnEnd(myTurn, buff);
                        clearBuffs.Remove(b);
                    }
                    else
                    {
                        Debug.LogWarning("##########################################buff_id_" + buff.buff_id +"_"+ idScriptDic + "##########################################");
                    }
                }
            }

            foreach (var buff in clearBuffs)
            {
                buff.OnTurnEnd(myTurn, null);
            }
        }

        /// <summary>
        /// 当person 移动后执行本方法，通知对应的buff
        /// </summary>
        public void AfterMove(bool myTurn,common.opt_effected ed)
        {
            if (ed != null)
            {
                foreach (var buff in ed.buff_delta_data)
                {
                    
                    Debug.Log("===================================hero->buffid =" + buff.buff_uid+"=>buff_id"+buff.buff_id);
                    // Deltas for buff IDs this hero does not hold are logged and otherwise
                    // skipped.
                    if (idScriptDic.ContainsKey(buff.buff_id))
                    {
                        IBuff ib = idScriptDic[buff.buff_id];
                        ib.AfterMove(myTurn, buff);
                    }
                }
            }
        }

        /// <summary>
        /// 当攻击结束的时候执行，添加新增的buff，并通知已有的buff
        /// </summary>
        public void AfterAttack(bool myTurn, common.opt_effected ed)
        {
            if (ed != null)
            {
                var data = ed.buff_delta_data;
                foreach (var d in data)
                {
                    // ADD entries create new scripts, which get no AfterAttack for this entry.
                    // Other change types go to the existing script's AfterAttack.
                    if (d.changeType == battle_buff.ChangeType.ADD)
                    {
                        AddBuff(myTurn, d, false);
                    }
                    else if (idScriptDic.ContainsKey(d.buff_id))
                    {
                        IBuff ib = idScriptDic[d.buff_id];
                        ib.AfterAttack(myTurn, d);
                    }
                }
            }
        }
        /// <summary>
        /// 当person 被攻击时执行本方法，通知对应的buff
        /// </summary>
        public void OnHurt(List<common.battle_buff> buffs)
        {
            if (buffs == null)
            {
                return;
            }
            foreach (var buff in buffs)
            {
                // Hurt deltas reach only buffs already held, and unknown IDs are ignored.
                if (idScriptDic.ContainsKey(buff.buff_id))
                {
                    IBuff ib = idScriptDic[buff.buff_id];
                    ib.OnHurt(buff);
                }
            }
        }

        /// <summary>
        /// 获得本组buff 当前是 是否可以行动
        /// </summary>
        /// <returns></returns>
        public bool CanMove()
        {
            // Every script must allow movement, so a hero with no buffs can move.
            foreach (var buff in idScriptDic.Values)
            {
                if (!buff.CanMove())
                {
                    return false;
                }
            }

            return true;
        }

        public bool CanCastSkill()
        {
            // Same rule as CanMove: any single script can block casting, and a hero with no buffs
            // can cast.
            foreach (var buff in idScriptDic.Values)
            {
                if (!buff.CanCastSkill())
                {
                    return false;
                }
            }
            return true;
        }
        #region 获取脚本面板内容的方法，
        /// <summary>
        /// 获得本组buff 的IgnoreZd属性
        /// 如果有一个buff的IgnoreZd为true，就返回true
        /// </summary>
        /// <returns></returns>
        public bool IngnoreZd()
        {
            foreach (var buff in idScriptDic.Values)
            {
                // Each script's IgnoreZd value is converted to a string and parsed with
                // bool.Parse, which throws on anything other than a true or false text. The first
                // true ends the search.
                bool result = bool.Parse(buff.GetData("IgnoreZd").ToString());
                if (result)
                {
                    return result;
                }
            }
            return false;
        }
        #endregion

    }
}
