/*
 * Defines a buff that turns each hurt event that carries data into a visible hit. It plays the
 * hit02 effect at the unit's hit point and applies data.buff_delta_hero as PuTong hurt. The buff
 * can end at either turn boundary: a REMOVE change at turn begin or turn end clears the head icon,
 * keyed by BuffId, and then removes the buff. Add and remove otherwise defer to LBuffBase, and
 * moving and casting are never blocked.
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
   public class Buff_100021 :IBuffCreator {
       #region IBuffCreator Impementation
       private class RealObj : LBuffBase, LSharp.buff.IBuff {
           public RealObj() {
               _buffEffectName = "buff12_lryj";
               // _showFlag starts false, and no hook in this class sets it true.
               _showFlag = false;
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
               if(null != data) {
                   // Placed at hitPoint rather than transform.position, and uses "hit02" instead
                   // of _buffEffectName.
                   _hero.StartCoroutine(_spawn_effect_auto("hit02", _hero.hitPoint.position, 0.5f));
                   // PuTong is passed directly; str_data is not consulted for the hurt type.
                   _hero.OnHurt(data.buff_delta_hero, null, DamageType.PuTong);
               }
           }
           public void OnRemove (){
               _onRemove();
           }
           public void OnTurnBegin (bool myTurn, battle_buff data){
               // The same removal as at turn end, so the buff goes at whichever boundary first
               // delivers REMOVE. The base _onTurnBegin is not called.
               if (null != data && data.changeType == battle_buff.ChangeType.REMOVE){
                    _hero.buffHeadViewMgr.RemoveBuffList(_buffConfig.BuffId.ToString());
                   _removeSelf();
                }
           }
           public void OnTurnEnd (bool myTurn, battle_buff data){
               if (null != data && data.changeType == battle_buff.ChangeType.REMOVE) {
                    // The icon is cleared before _removeSelf, in the same order as in OnTurnBegin.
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
           // A fresh handler per call; each carrier tracks its own turns through LBuffBase.
           return new RealObj();
       }
   }
}
