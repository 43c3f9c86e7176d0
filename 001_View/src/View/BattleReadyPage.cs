/*
 * Battle-ready screen component that plays the red, blue and VS tween effects and fills in the two
 * players' nickname, cup count and badge. Each effect method starts its UIPlayTween forward. The
 * VS pair also plays the start-battle clip or turns on the quit frame. The two info setters mirror
 * each other: each reads nick_name and Cup from a player_info and maps its avatar id to a badge
 * sprite through the shared Medal config table on Game.instance.
 */
using UnityEngine;

namespace View
{
    public class BattleReadyPage : MonoBehaviour
    {
        /// <summary>
        /// 红方光效
        /// </summary>
        public UIPlayTween redEffect;
        /// <summary>
        /// 蓝方光效
        /// </summary>
        public UIPlayTween blueEffect;
        /// <summary>
        /// 闪电光效
        /// </summary>
        public UIPlayTween vsEffect;
        /// <summary>
        /// 退出框
        /// </summary>
        public GameObject quitEffect;

        public UILabel myNickname;
        public UILabel myCup;
        public UISprite myBadge;

        public UILabel otherNickname;
        public UILabel otherCup;
        public UISprite otherBadge;

        public AudioClip startBattleAudio;

        /// <summary>
        /// 显示红色光效
        /// </summary>
        public void ShowRedEffect()
        {
            redEffect.Play(true);
        }

        /// <summary>
        /// 隐藏红色光效
        /// </summary>
        public void HiddenRedEffect()
        {
            redEffect.Play(true);
        }

        /// <summary>
        /// 显示蓝色光效
        /// </summary>
        public void ShowBlueEffect()
        {
            blueEffect.Play(true);
        }

        /// <summary>
        /// 隐藏蓝色光效
        /// </summary>
        public void HiddenBlueEffect()
        {
            blueEffect.Play(true);
        }

        /// <summary>
        /// 显示VS光效
        /// </summary>
        public void ShowVSEffect()
        {
            vsEffect.Play(true);
            // The clip goes through the shared audio object on Game.instance, so it plays on that
            // object and not on this page.
            Game.instance.audioObject.Play(startBattleAudio);
        }

        /// <summary>
        /// 隐藏VS光效
        /// </summary>
        public void HiddenVSEffect()
        {
            vsEffect.Play(true);
            // Besides replaying the VS tween, this makes the quit frame visible.
            NGUITools.SetActive(quitEffect, true);
        }

        public void SetOtherInfo(common.player_info info)
        {
            otherNickname.text = info.nick_name;
            otherCup.text = info.Cup.ToString();
            int id = info.avatar;
            // The avatar field is used directly as the key into the Medal config, so it must be a
            // valid medal id for the lookup to succeed.
            otherBadge.spriteName = Game.instance.configObject.Medal[id].Icon;

        }

        public void SetMyInfo(common.player_info info)
        {
            myNickname.text = info.nick_name;
            myCup.text = info.Cup.ToString();
            int id = info.avatar;
            myBadge.spriteName = Game.instance.configObject.Medal[id].Icon;
        }
    }
}
