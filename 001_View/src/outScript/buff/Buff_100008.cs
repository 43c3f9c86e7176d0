/*
 * Defines a buff whose factory hands out a new handler on each call. The handler passes add,
 * remove, turn-begin, turn counts and info to the LBuffBase helpers, and never blocks moving or
 * casting. Its own logic sits in two hooks. In AfterMove, when data is present, it plays
 * buff02_jxjg at the unit, applies data.buff_delta_hero as hurt, and adds that delta's ap to
 * _showNum. In OnTurnBegin, the base step runs first, and then a REMOVE change makes the buff
 * remove itself.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 急行军
    /// </summary>
   public class Buff_100008 :IBuffCreator {
       #region IBuffCreator Impementation
       /// <summary>
       /// Private handler type; outside code reaches it only through the IBuff returned by
       /// create().
       /// </summary>
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
			_buffEffectName = "buff02_jxjg";
			// _showFlag starts false; in this class only AfterMove sets it true, once a hurt has
			// been applied.
			_showFlag = false;
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
               if(null != data)
               {
                   _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.5f));
                   DamageType dt = _hero.ShowHurtType(data.str_data);
                   // ShowHurtType derives the type from str_data. PuTong is swapped for JiaWu, and
                   // any other type passes through unchanged.
                   _hero.OnHurt(data.buff_delta_hero, null, dt == DamageType.PuTong ? DamageType.JiaWu : dt);
                   _showFlag = true;
                   // Adds rather than assigns, so ap values of 5 and then 7 from two moves raise
                   // _showNum by 12 in total.
                   _showNum += data.buff_delta_hero.current_property.ap;
               }
           }
           public bool CanCastSkill () {
               return true;
           }
           public bool CanMove () {
               return true;
           }
           public void OnAdd (BuffComponent buffComponent, core.BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect){
               _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
           }
           public void OnHurt (battle_buff data){
           }
           public void OnRemove (){
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
                _onTurnBegin(myTurn, data);
                // Checked after _onTurnBegin, so the base turn step still runs on the turn in
                // which the buff ends.
                if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    Debug.Log("Remove buff 100008");
                    _removeSelf();
                }
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
           }
           public int CurrBuffTurn (){
               return _currBuffTurn();
           }
           public int RemainBuffTurn () {
               return _remainBuffTurn();
           }
           public void ShowInfo (LSharp.buff.MyLSharpString outStr){
               _ShowInfo(outStr);
           }
           public object GetData(string key)
           {
                // No key is recognised here, and every query gets a boxed false.
                return false;
           }
           #endregion
           public void OnData(battle_buff data)
           {
           }
       }
       #endregion IBuffCreator Impementation
       public LSharp.buff.IBuff create()
       {
           // A new handler per call keeps _showNum and _showFlag separate for each unit that
           // carries this buff.
           return new RealObj();
       }
   }
}
