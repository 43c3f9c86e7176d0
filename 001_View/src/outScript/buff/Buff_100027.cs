/*
 * Defines a buff whose hooks only play effects. AfterAttack, AfterMove, OnHurt, OnTurnBegin and
 * OnTurnEnd each spawn buff06_ddd at the unit's position when they receive an UPDATE change, and
 * each passes the same 1.1f value. The handler applies no hurt, sets no flag, and always allows
 * moving and casting. OnAdd has an empty body. The class also overrides setBuffShowNum, which
 * derives _showNum from the creator's level.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 点燃
    /// </summary>
   public class Buff_100027 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               _buffEffectName = "buff06_ddd";
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
                // Only UPDATE changes produce the effect; null data or any other change type
                // leaves the hook silent. The same check is repeated in four more hooks below.
                if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.1f));
                }
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
                if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.1f));
                }
           }
           public bool CanCastSkill () {
               return true;
           }
           public bool CanMove () {
               return true;
           }
           /// <summary>
           /// Empty body: nothing runs in this class when the buff is added.
           /// </summary>
           public void OnAdd (BuffComponent buffComponent, core.BattleUnit hero, Buff buffConfig, bool isMyTurn, battle_buff data, bool isReconnect){
           }
           protected override void setBuffShowNum(battle_buff data){
               // The creator is found by its uid, converted to a string; its level drives the
               // number, not the carrier's.
               var target = _hero.battle.GetBattleHeroForLSharp(data.creater_uid + "");
               // Integer division happens before CeilToInt. A creator at Level 2 gives (2+1)/3 =
               // 1, and one at Level 10 gives 11/3 = 3.
               _showNum = Mathf.CeilToInt((target.data.Level+1)/3);
           }
           public void OnHurt (battle_buff data){
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.1f));
                }
           }
           public void OnRemove (){
               // Removal goes straight to the base helper; no hook in this class removes the head
               // icon.
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
               // Unlike the other buffs in this group, turn begin reacts to UPDATE rather than
               // REMOVE, so an UPDATE at a turn boundary also shows the effect.
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.1f));
                }
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               if(null != data && data.changeType == battle_buff.ChangeType.UPDATE) {
                    _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.1f));
                }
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
           // Returns a fresh handler for each carrier.
           return new RealObj();
       }
   }
}
