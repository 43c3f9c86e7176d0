/*
 * Defines a buff that shows the buff15_panduola view effect on add and can end at two points.
 * After a move, the base _afterMove runs first; a REMOVE change then clears the head icon and
 * removes the buff, whatever the turn side. At turn end, removal happens only on the owner's side,
 * with myTurn true and a REMOVE change, and the base _onTurnEnd runs only in that case. Turn begin
 * does nothing, and moving and casting are always allowed.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 潘多拉魔盒
    /// </summary>
   public class Buff_100012 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               _buffEffectName = "buff15_panduola";
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
               // Runs before the REMOVE check, so the base after-move step still happens on the
               // move that ends the buff.
               _afterMove(data);
               if(null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                   _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                   _removeSelf();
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
               // Started after _onAdd has received the hero and config; isMyTurn selects the side
               // passed to the view coroutine.
               _hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
           }
           public void OnHurt (battle_buff data){
           }
           public void OnRemove (){
               _onRemove();
           }
           /// <summary>
           /// Left empty, so turn begin neither runs a base step nor removes this buff.
           /// </summary>
           public void OnTurnBegin (bool myTurn, battle_buff data){
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               // All three conditions must hold. A REMOVE arriving with myTurn false is ignored
               // here, which leaves AfterMove as the other way out.
               if(myTurn && null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    _onTurnEnd(myTurn, data);
                    // Same order as in AfterMove: the icon is cleared by BuffId.ToString() before
                    // _removeSelf.
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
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
           // Returns a new handler, so each carrier of the buff has its own view effect.
           return new RealObj();
       }
   }
}
