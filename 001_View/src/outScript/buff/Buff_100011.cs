/*
 * Defines a buff that stops its unit from acting: CanCastSkill and CanMove both return false while
 * the handler is attached. On add, it runs the base setup and then starts the buff10_yx view
 * effect for the current turn side. At turn end, a REMOVE change clears the buff's head icon and
 * removes the buff. Any other turn end goes to the base _onTurnEnd.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 晕眩
    /// </summary>
   public class Buff_100011 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
                _buffEffectName = "buff10_yx";
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
           }
           /// <summary>
           /// Returns false regardless of turn or data. The block lasts until the buff is removed
           /// at turn end.
           /// </summary>
           public bool CanCastSkill () {
               return false;
           }
           public bool CanMove () {
               return false;
           }
           public void OnAdd (BuffComponent buffComponent, core.BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect){
                Debug.Log("Buff_100005 OnAdd =================");
                _onAdd(buffComponent, hero, buffConfig, data, isReconnect);
                // Started after _onAdd, so the base setup with hero and config has already run;
                // isMyTurn is passed through to the view coroutine.
                _hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
           }
           public void OnHurt (battle_buff data){
           }
           public void OnRemove (){
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
                _onTurnBegin(myTurn, data);
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               if(null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                   // The head icon, keyed by BuffId.ToString(), is cleared before _removeSelf
                   // runs.
                   _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                   _removeSelf();
               }else
                 _onTurnEnd(myTurn, data);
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
           // Returns a fresh handler for each unit that receives this buff.
           return new RealObj();
       }
   }
}
