/*
 * Defines a buff with no visual effect and no per-turn behaviour. Add and remove go to the
 * LBuffBase helpers, the turn and action hooks are empty, and moving and casting stay allowed. Its
 * only distinct behaviour is in GetData, which answers true for the key "IgnoreZd" and false for
 * every other key. Callers can therefore read that flag through the IBuff interface alone.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 排他buff
    /// </summary>
   public class Buff_100019 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           /// <summary>
           /// No effect name is set, and no hook in this class spawns an effect.
           /// </summary>
           public RealObj() {
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){

           }
           public void AfterMove (bool myTurn, common.battle_buff data){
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
           /// <summary>
           /// Empty, so neither turn boundary runs a base step or removes the buff from here.
           /// </summary>
           public void OnTurnBegin (bool myTurn, battle_buff data){
               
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
               // Exact, case-sensitive string comparison. "IgnoreZd" gives true, while "ignorezd",
               // null or any other key falls through to false.
               if (key == "IgnoreZd")
               {
                   // Returned as a boxed bool, so callers must cast the object to read it.
                   return true;
               }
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
           // Each call yields an independent handler; the flag answer is the same for all of them.
           return new RealObj();
       }
   }
}
