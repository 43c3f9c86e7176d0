/*
 * Defines a buff that mostly defers to LBuffBase: add, remove, turn begin, turn counts and info go
 * to its helpers, and the unit may still move and cast. When OnHurt receives an UPDATE change, it
 * starts a coroutine that attaches the buff31_ablbd effect so that it follows the unit's
 * transform. When turn end carries a REMOVE change, it calls removeEffect. No other hook in this
 * class reacts to removal.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 冰冻
    /// </summary>
   public class Buff_100010 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
                // Only the effect name is set here; _showFlag is left at the base value.
                _buffEffectName = "buff31_ablbd";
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
           public void OnRemove (){
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
               _onTurnBegin(myTurn, data);
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               // Only a REMOVE change does anything here. It calls removeEffect rather than
               // _removeSelf, and this hook does not run the base _onTurnEnd step.
               if(null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                   removeEffect();
               }
           }
           public int CurrBuffTurn (){
               return _currBuffTurn();
           }
           public int RemainBuffTurn () {
               return _remainBuffTurn();
           }
           public void OnHurt (battle_buff data){
               // Only UPDATE changes attach the follow effect. Null data or any other change type
               // leaves this hook silent.
               if (null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                   // The true flag and the unit's transform are passed to the base coroutine, so
                   // the effect is attached to the unit itself.
                   _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
               }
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
           // Returns a fresh handler; the effect state of one unit never leaks to another.
           return new RealObj();
       }
   }
}
