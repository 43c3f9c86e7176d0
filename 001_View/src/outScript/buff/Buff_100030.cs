/*
 * Defines a buff named by the shield effect. Its handler defers add, remove, turn begin, turn
 * counts and info to LBuffBase and never blocks moving or casting. It reacts to nothing on attack,
 * move or hurt. Its one decision is made at turn end, where a REMOVE change logs the removal and
 * removes the buff. No head icon is cleared in this class before removal.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 防御护盾
    /// </summary>
   public class Buff_100030 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               // Only the effect name is set; _showFlag is left at the base value.
               _buffEffectName = "shield";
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
           public void OnTurnBegin (bool myTurn, battle_buff data){
               // Only turn begin runs the base turn step; turn end is handled by the REMOVE check
               // alone.
               _onTurnBegin(myTurn, data);
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               // Removal is checked at turn end only; a REMOVE arriving at turn begin is not
               // checked in this class.
               if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    Debug.Log("Remove buff 100030");
                    // _removeSelf is called without a preceding RemoveBuffList call.
                    _removeSelf();
                }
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
           // A fresh handler per call; no state is shared between units carrying the shield.
           return new RealObj();
       }
   }
}
