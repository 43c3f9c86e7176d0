/*
 * Defines a buff whose handler matches Buff_100022 step for step. Both after a move and on a hurt
 * event, when data and buff_delta_hero are present, it plays buff02_jxjg at the unit's position,
 * applies the delta as PuTong hurt, sets _showFlag, and passes the delta's ap to setFlag. Both
 * turn hooks are empty, so removal is never triggered from this class. Add, remove, turn counts
 * and info go through LBuffBase.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 中毒 时光贼
    /// </summary>
   public class Buff_101022 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               // _showFlag stays false until the first damage tick from either AfterMove or
               // OnHurt.
               _showFlag = false;
               _buffEffectName = "buff02_jxjg";
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
               // The check on both data and its delta guards the read of current_property.ap
               // further down.
               if(null != data && null != data.buff_delta_hero) {
                   _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 0.5f));
                   // PuTong is passed directly, without consulting str_data.
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
                   _showFlag = true;
                   // The ap goes to setFlag; _showNum is not touched directly in this class.
                   setFlag(data.buff_delta_hero.current_property.ap);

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
               // This path checks data and buff_delta_hero before reading its ap.
               if(null != data && null != data.buff_delta_hero) {
                   _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 0.5f));
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
                   _showFlag = true;
                   setFlag(data.buff_delta_hero.current_property.ap);
               }
           }
           public void OnRemove (){
               _onRemove();
           }
           /// <summary>
           /// Empty, so turn boundaries neither run base steps nor remove this buff here.
           /// </summary>
           public void OnTurnBegin (bool myTurn, battle_buff data){
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
           }
           public int CurrBuffTurn () {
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
           // Each carrier receives its own handler with _showFlag false.
           return new RealObj();
       }
   }
}
