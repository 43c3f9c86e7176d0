/*
 * Battle skill button that shows a skill's icon, its cooldown number and a selection highlight,
 * driven by a small cooldown state in isCD. ShowCD enters cooldown and plays the skillEffect
 * rotation. When that tween finishes, SkillEffectFinished shows the "cd_no" sprite for the stored
 * value. HiddenCD leaves cooldown and plays the same rotation. This time the finish handler hides
 * the cooldown, unlocks the button and raises CDReleased. The ID setter reads the icon from the
 * OutSideSkill config and the starting cooldown from the BattleOutSideSkill component on the same
 * GameObject. It relies on Awake having fetched that component first.
 */
using UnityEngine;

namespace View
{
    public class BattleSkillButton : MonoBehaviour {

        public int index;
	    public UISprite icon;

        /// <summary>
        /// CD
        /// </summary>
        public GameObject cdParent;
        public UISprite cdSprite;

        /// <summary>
        /// 前置技能动作
        /// </summary>
        public TweenRotation skillEffect;

        /// <summary>
        /// 技能选中
        /// </summary>
        public GameObject skillSelectEffect;

        private core.BattleOutSideSkill battleOutSideSkill;
        /// <summary>
        /// Cooldown text stored by ShowCD and shown only when the rotation finishes.
        /// </summary>
        private string cdTmp;
        private bool isCD; //是否处于CD状态
        
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event util.functional CDReleased = () => { };
        private TweenScale cdSpriteTweenScale;
        private BoxCollider boxCollider;

        private int id;


        /// <summary>
        /// 技能编号
        /// </summary>
        public int ID
        {
            get { return id; }
            set
            {
                id = value;

                config.OutSideSkill outSideSkillConfig = Game.instance.configObject.OutSideSkill[id];
                icon.spriteName = outSideSkillConfig.Icon;

                // For example, a CD of 3 selects the sprite "cd_no3"; a CD of 0 hides the cooldown
                // display.
                if (battleOutSideSkill.CD == 0)
                {
                    NGUITools.SetActive(cdParent, false);
                }
                else
                {
                    cdSprite.spriteName = "cd_no" + battleOutSideSkill.CD;
                    NGUITools.SetActive(cdParent, true);
                }
            }
        }

        // Use this for initialization
        void Awake()
        {
            battleOutSideSkill = GetComponent<core.BattleOutSideSkill>();
            boxCollider = gameObject.GetComponent<BoxCollider>();
            skillEffect.AddOnFinished(new EventDelegate(SkillEffectFinished));
            NGUITools.SetActive(skillEffect.gameObject, false);

            // Buttons start in the cooldown state, so UnlockSkill does nothing until HiddenCD has
            // cleared it.
            isCD = true;

            cdSpriteTweenScale = cdSprite.GetComponent<TweenScale>();

            NGUITools.SetActive(skillSelectEffect, false);

        }
        /// <summary>
        /// 锁定技能
        /// </summary>
        public void LockSkill()
        {
            icon.color = Color.black;
            boxCollider.enabled = false;
        }

        /// <summary>
        /// 解锁技能
        /// </summary>
        public void UnlockSkill()
        {
            print("------UnlockSkill------isCD:" + isCD);
            // While in cooldown the button stays dark and cannot be clicked, even if an unlock is
            // requested.
            if (!isCD)
            {
                icon.color = Color.white;
                boxCollider.enabled = true;
            }
        }

        /// <summary>
        /// 隐藏CD表现(用于吸血技能)
        /// </summary>
        public void HiddenCD()
        {
            print("------HiddenCD------isCD:" + isCD);
            // Only acts while in cooldown, so repeated calls do not replay the effect or raise
            // CDReleased twice.
            if (isCD)
            {
                isCD = false;
                NGUITools.SetActive(skillEffect.gameObject, true);
                skillEffect.ResetToBeginning();
                skillEffect.PlayForward();
            }
        }

        /// <summary>
        /// 显示CD
        /// </summary>
        /// <param name="cd"></param>
        public void ShowCD(string cd)
        {
            if (!isCD)
            {
                isCD = true;
            }
            NGUITools.SetActive(cdParent, true);
            cdTmp = cd;

            NGUITools.SetActive(skillEffect.gameObject, true);
            skillEffect.ResetToBeginning();
            skillEffect.PlayForward();
        }

        /// <summary>
        /// Runs when the skillEffect rotation finishes; isCD at that moment decides whether the
        /// button shows the new cooldown or releases the skill.
        /// </summary>
        private void SkillEffectFinished()
        {
            if (isCD)
            {
                if (!cdSprite.isActiveAndEnabled)
                {
                    NGUITools.SetActive(cdSprite.gameObject, true);
                }
                // The scale tween is restarted on each cooldown update so the new number pops in.
                cdSpriteTweenScale.ResetToBeginning();
                cdSpriteTweenScale.PlayForward();
                cdSprite.spriteName = "cd_no" + cdTmp;
                NGUITools.SetActive(skillEffect.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(cdSprite.gameObject, false);
                NGUITools.SetActive(cdParent, false);
                UnlockSkill();
                // Raised after UnlockSkill, so listeners see the button already enabled.
                CDReleased();
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        public void check()
        {
            NGUITools.SetActive(skillSelectEffect, true);
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void uncheck()
        {
            NGUITools.SetActive(skillSelectEffect, false);
        }
    }	
}
