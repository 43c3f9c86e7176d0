/*
 * Defines a buff that deals DiDang hurt on four events. AfterMove, OnHurt, OnTurnBegin and
 * OnTurnEnd each run the same steps when they receive an UPDATE change. Those steps apply
 * data.buff_delta_hero as hurt, set _showFlag, attach the fulei_buff follow effect on the first
 * tick only, and play buff06_ddd at the unit's position on every tick. The private triglag field
 * is the shared state that limits the follow effect to a single attach across all four hooks. A
 * REMOVE change at turn begin or turn end calls the base _onRemove rather than _removeSelf.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 腐雷
    /// </summary>
   public class Buff_100029 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           /// <summary>
           /// Set once and never reset in this class, so the follow effect is attached at most once
           /// per handler. A fresh handler from create() starts false again.
           /// </summary>
           private bool triglag = false;
           public RealObj() {
                // _buffEffectName is the follow effect attached once; the per-tick burst below
                // passes its own name directly.
                _buffEffectName = "fulei_buff";
                // Starts false; the first UPDATE tick from any of the four hooks sets it true.
                _showFlag = false;
               
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                   // Order per tick: hurt, flag, one-time follow attach, then the burst. Three
                   // UPDATE ticks in a row give three hurts and three bursts but only one follow
                   // attach.
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.DiDang);
                   _showFlag = true;
                   // Checking and setting together means the next UPDATE, from whichever hook it
                   // arrives, skips the attach.
                   if (!triglag) {
                       _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
                       triglag = true;
                   }
                   _hero.StartCoroutine(_spawn_effect_auto("buff06_ddd", _hero.transform.position, 1.1f));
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
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.DiDang);
                   _showFlag = true;
                   if (!triglag) {
                       _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
                       triglag = true;
                   }
                   _hero.StartCoroutine(_spawn_effect_auto("buff06_ddd", _hero.transform.position, 1.1f));
               }
           }
           public void OnRemove (){
               // Logs, then delegates. The REMOVE branches in the turn hooks call _onRemove
               // directly, without this log.
               Debug.Log("Remove buff 100029");
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
                // The REMOVE and UPDATE checks are separate ifs on the same changeType, so at most
                // one of them runs per call.
                if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    _onRemove();
               }
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.DiDang);
                   _showFlag = true;
                   if (!triglag) {
                       _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
                       triglag = true;
                   }
                   _hero.StartCoroutine(_spawn_effect_auto("buff06_ddd", _hero.transform.position, 1.1f));
               }
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
                // Turn end mirrors turn begin exactly, so REMOVE or UPDATE is handled the same way
                // at either boundary.
                if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    _onRemove();
               }
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.DiDang);
                   _showFlag = true;
                   if (!triglag) {
                       _hero.StartCoroutine(_addBuffEffectToFollow(true, _hero.transform));
                       triglag = true;
                   }
                   _hero.StartCoroutine(_spawn_effect_auto("buff06_ddd", _hero.transform.position, 1.1f));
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
           // Each call gives a new handler with triglag false, so each unit's first tick attaches
           // its own follow effect.
           return new RealObj();
       }
   }
}
