/*
 * Defines a buff that damages its unit after each move and ends at turn begin. The handler's steps
 * match those of Buff_100008, with log lines added. In AfterMove, when data is present, it plays
 * buff02_jxjg at the unit's position, applies data.buff_delta_hero as hurt, marks _showFlag, and
 * adds the delta's ap to _showNum. In OnTurnBegin, the LBuffBase step runs first, and then a
 * REMOVE change logs and removes the buff. All other hooks either delegate to the base helpers or
 * do nothing.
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
   public class Buff_100009 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {


           public RealObj() {
               _buffEffectName = "buff02_jxjg";
               // _showFlag stays false until the first AfterMove that carries data.
               _showFlag = false;
           }
           #region IBuff implementation
           public void AfterAttack (bool myTurn, common.battle_buff data){
           }
           public void AfterMove (bool myTurn, common.battle_buff data){
                // Logged on every call, including calls where data is null and nothing else
                // happens.
                Debug.Log("Buff_100009  AfterMove(bool myTurn, battle_buff data) enter");
               if (null != data)
               {
                    // The log line concatenates buff_delta_hero into the message before any effect
                    // or hurt is applied.
                    Debug.Log("Buff_100009  AfterMove(bool myTurn, battle_buff data)" + data.buff_delta_hero);
                   _hero.StartCoroutine(_spawn_effect_auto(_buffEffectName, _hero.transform.position, 1.5f));
                   DamageType dt = _hero.ShowHurtType(data.str_data);
                   // The type from ShowHurtType is used as-is, except that PuTong becomes JiaWu.
                   _hero.OnHurt(data.buff_delta_hero, null, dt == DamageType.PuTong ? DamageType.JiaWu : dt);
                   _showFlag = true;
                   // Accumulates across moves: deltas with ap 3, 4 and 5 add 12 to whatever
                   // _showNum already holds.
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
                // The REMOVE check follows the base turn-begin step, so that step also runs on the
                // final turn.
                if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    Debug.Log("Remove buff 100009");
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
                // Every key, including null, gets a boxed false.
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
            // Each unit gets its own handler, so the accumulated _showNum is never shared between
            // units.
            return new RealObj();
       }
   }
}
