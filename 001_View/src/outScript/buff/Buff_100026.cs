/*
 * Defines a buff that shows a number derived from the level of the unit that created it. On add,
 * it runs the base setup, starts the buff12_lryj view effect, and then sets _showNum through its
 * setBuffShowNum override, which looks up the creator by data.creater_uid. Each move or hurt event
 * that carries data plays hit02 at the hit point and applies data.buff_delta_hero as PuTong hurt.
 * A REMOVE change at turn begin or turn end clears the head icon and removes the buff.
 */
using LSharp.buff;
using UnityEngine;
using common;
using config;
using core;
namespace outScript.buff
{
    /// <summary>
    /// 流血圆晶
    /// </summary>
   public class Buff_100026 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               _buffEffectName = "buff12_lryj";
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
               if(null != data) {
                   // AfterMove and OnHurt share these two steps, so each event gives one hit
                   // effect and one hurt.
                   _hero.StartCoroutine(_spawn_effect_auto("hit02", _hero.hitPoint.position, 0.5f));
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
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
                _hero.StartCoroutine(_addBuffEffectToView(isMyTurn));
                // Called last, after _onAdd and the start of the view effect. It dereferences
                // data, so OnAdd needs non-null data.
                setBuffShowNum(data);
                
           }
           protected override void setBuffShowNum(battle_buff data){
               // Appending "" converts the numeric creator id to a string for the lookup; the
               // result is the creating unit, not the buff carrier.
               var target = _hero.battle.GetBattleHeroForLSharp(data.creater_uid + "");
               // Level+1 and 3 are both ints, so the division truncates before CeilToInt. Level 4
               // gives 5/3 = 1, Level 5 gives 6/3 = 2, and Level 7 gives 8/3 = 2.
               _showNum = Mathf.CeilToInt((target.data.Level+1)/3);
           }
           public void OnHurt (battle_buff data){
               if(null != data) {
                   _hero.StartCoroutine(_spawn_effect_auto("hit02", _hero.hitPoint.position, 0.5f));
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
               }
           }
           public void OnRemove (){
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
               // A REMOVE at turn begin removes the buff just as it would at turn end; the base
               // _onTurnBegin is not run.
               if (null != data && data.changeType == battle_buff.ChangeType.REMOVE){
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                   _removeSelf();
                }
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                    _removeSelf();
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
           // A new handler per call, so each carrier computes _showNum from its own creator.
           return new RealObj();
       }
   }
}
