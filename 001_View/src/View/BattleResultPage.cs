/*
 * Singleton battle-result page that shows win or lose statistics, the MVP hero, gold and first-win
 * rewards and an animated cup change. Each public Start*Result overload starts a matching
 * coroutine. The coroutine resets or fills the reward, first-win and cup panels, writes both
 * players' stats through SetInfo and plays the win or lose tween. After short waits it calls
 * DisplayCompleted. That call either shows the pending task rewards or unlocks canReturn. A click
 * on the full-screen block area then loads the Main scene through a transition prefab, but only
 * while canReturn is true. Gold, material and cup changes are written into the shared player data
 * as they are shown.
 */
using UnityEngine;
using System.Collections;

namespace View
{
    public class BattleResultPage : MonoBehaviour
    {
        /// <summary>
        /// 是否可以返回上一级界面
        /// </summary>
        private bool canReturn;
        /// <summary>
        /// Write-only, so code outside this class can allow returning, for example after the task
        /// rewards have been dealt with.
        /// </summary>
        public bool CanReturn
        {
            set { this.canReturn = value; }
        }

        public static BattleResultPage instance;

        public UISprite blockArea;

        public UIPlayTween winAnimation;
        public UIPlayTween loseAnimation;

        /// <summary>
        /// 荣誉相关
        /// </summary>
        public GameObject cupParent;
        public UISprite cupBG;
        public UILabel cup;
        public UISprite obtainCupMarkIcon;
        public UILabel obtainCup;

        /// <summary>
        /// 奖励相关
        /// </summary>
        public GameObject rewardParent;
        public UILabel rewardGold;

        public GameObject firstWin;

        public UILabel myNickname;
        public UILabel myAttackTotal;
        public UILabel myTreatmentTotal;
        public UILabel myTimeTotal;

        public GameObject myMVPParent;
        public UISprite myMVPIcon;


        public UILabel otherNickname;
        public UILabel otherAttackTotal;
        public UILabel otherTreatmentTotal;
        public UILabel otherTimeTotal;

        public GameObject otherMVPParent;
        public UISprite otherMVPIcon;

        /// <summary>
        /// Transition prefab loaded in Start and instantiated on return.
        /// </summary>
        private GameObject loadEffect;

        // Use this for initialization
        void Awake()
        {
            if (instance != null && instance != this)
            {
                Destroy(this.gameObject);
            }
            else
            {
                instance = this;
            }

            // Anchoring to the UI camera lets the block area cover the screen and catch the return
            // click.
            blockArea.SetAnchor(UICamera.mainCamera.transform);
        }

        void Start()
        {
            // The transition prefab is loaded here, before any result can be shown, so
            // ButtonOnClick_Return can instantiate it later.
            loadEffect = Resources.Load("Prefab/Loading/SMBlindsTransition") as GameObject;
            canReturn = false;
            UIEventListener.Get(blockArea.gameObject).onClick = ButtonOnClick_Return;
            // The page hides itself once wired up, so it stays hidden until a result is started.
            NGUITools.SetActive(this.gameObject, false);
        }

        /// <summary>
        /// Shortest variant: no gold, first-win or cup display.
        /// </summary>
        public void StartWinResult(common.player_info myInfo, common.player_info otherInfo,common.mvp_data mvp)
        {
            StartCoroutine(ShowWin(myInfo,otherInfo,mvp));
        }

        IEnumerator ShowWin(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp)
        {
            // The reward, first-win and cup panels are hidden explicitly, because an earlier
            // result may have left them visible on this reused page.
            NGUITools.SetActive(rewardParent, false);
            SetFirstWin(false,0);
            NGUITools.SetActive(cupParent, false);
            SetInfo(myInfo, otherInfo,mvp,true);
            winAnimation.Play(true);

            yield return new WaitForSeconds(0.25f);

            DisplayCompleted();
        }

        public void StartLoseResult(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp)
        {
            StartCoroutine(ShowLose(myInfo,otherInfo,mvp));
        }

        IEnumerator ShowLose(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp)
        {
            NGUITools.SetActive(rewardParent, false);
            SetFirstWin(false, 0);
            NGUITools.SetActive(cupParent, false);
            SetInfo(myInfo, otherInfo,mvp,false);
            loseAnimation.Play(true);

            yield return new WaitForSeconds(0.25f);

            DisplayCompleted();
        }

        /// <summary>
        /// Gold variant: adds gold and the first-win material, but keeps the cup panel hidden.
        /// </summary>
        public void StartWinResult(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int gold, bool isFirstWin, int material)
        {
            StartCoroutine(ShowWin(myInfo, otherInfo, mvp, gold, isFirstWin, material));
        }

        /// <summary>
        /// ShowGold and SetFirstWin also update the stored coin and material data, so calling this
        /// twice would credit the rewards twice.
        /// </summary>
        IEnumerator ShowWin(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int gold, bool isFirstWin, int material)
        {
            ShowGold(gold);
            SetFirstWin(isFirstWin,material);
            NGUITools.SetActive(cupParent, false);
            SetInfo(myInfo, otherInfo, mvp, true);
            winAnimation.Play(true);

            yield return new WaitForSeconds(0.25f);

            DisplayCompleted();
        }

        public void StartLoseResult(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int gold)
        {
            StartCoroutine(ShowLose(myInfo, otherInfo, mvp,gold));
        }

        IEnumerator ShowLose(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int gold)
        {
            ShowGold(gold);
            SetFirstWin(false, 0);
            NGUITools.SetActive(cupParent, false);
            SetInfo(myInfo, otherInfo, mvp, false);
            loseAnimation.Play(true);

            yield return new WaitForSeconds(0.25f);

            DisplayCompleted();
        }

        /// <summary>
        /// Full variant: adds the animated cup change on top of the gold and first-win rewards.
        /// </summary>
        public void StartWinResult(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int cupData,int obtainCupData, int gold, bool isFirstWin, int material)
        {
            StartCoroutine(ShowWin(myInfo, otherInfo, mvp, cupData,obtainCupData, gold, isFirstWin, material));
        }

        /// <summary>
        /// Timeline: the arrow icon fades in and rises 16 units at 0.25 s, the gain label follows
        /// at 0.5 s, and the cup counter starts counting at 1.0 s.
        /// </summary>
        IEnumerator ShowWin(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int cupData,int obtainCupData, int gold, bool isFirstWin, int material)
        {
            ShowGold(gold);
            SetFirstWin(isFirstWin, material);
            SetInfo(myInfo, otherInfo, mvp, true);
            winAnimation.Play(true);

            NGUITools.SetActive(cupParent, true);
            int cupNumber = cupData;
            int obtainCupNumber = obtainCupData;
            cup.text = cupNumber.ToString();

            obtainCup.color = Color.green;
            obtainCup.alpha = 0.0f;
            obtainCup.text = obtainCupNumber.ToString();
            obtainCupMarkIcon.color = Color.green;
            obtainCupMarkIcon.alpha = 0.0f;

            // The stored cup total is updated at once, before the animation runs, so it is correct
            // even if the page closes early.
            Game.instance.dataObject.data.Cup += obtainCupNumber;

            yield return new WaitForSeconds(0.25f);

            Vector3 moveIconPosition = obtainCupMarkIcon.transform.localPosition;
            moveIconPosition.y += 16.0f;
            TweenPosition.Begin(obtainCupMarkIcon.gameObject, 0.5f, moveIconPosition);
            TweenAlpha.Begin(obtainCupMarkIcon.gameObject, 0.5f, 1.0f);

            yield return new WaitForSeconds(0.25f);

            Vector3 moveLabelPosition = obtainCup.transform.localPosition;
            moveLabelPosition.y += 16.0f;
            TweenPosition.Begin(obtainCup.gameObject, 0.5f, moveLabelPosition);
            TweenAlpha.Begin(obtainCup.gameObject, 0.5f, 1.0f);

            yield return new WaitForSeconds(0.5f);

            // For example, with cupData 1200 and obtainCupData 25, the label counts 1201 through
            // 1225, one step per frame, over 25 frames. A zero or negative gain skips the loop.
            int newCupNumber = cupNumber + obtainCupNumber;
            while (cupNumber < newCupNumber)
            {
                cupNumber++;
                cup.text = cupNumber.ToString();
                // Yielding any non-wait value resumes the coroutine on the next frame.
                yield return 1;
            }

            yield return new WaitForSeconds(0.25f);


            DisplayCompleted();
        }

        public void StartLoseResult(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int cupData,int obtainCupData, int gold)
        {
            StartCoroutine(ShowLose(myInfo, otherInfo, mvp, cupData,obtainCupData, gold));
        }

        /// <summary>
        /// Same as the win sequence, except that the number is red, the
        /// arrow is rotated 180 degrees, and it moves down.
        /// </summary>
        IEnumerator ShowLose(common.player_info myInfo, common.player_info otherInfo, common.mvp_data mvp, int cupData, int obtainCupData, int gold)
        {
            ShowGold(gold);
            SetFirstWin(false, 0);
            SetInfo(myInfo, otherInfo, mvp, false);
            loseAnimation.Play(true);

            NGUITools.SetActive(cupParent, true);
            // obtainCupData is treated as a positive amount to subtract, both from the stored
            // total and in the countdown.
            int cupNumber = cupData;
            int obtainCupNumber = obtainCupData;
            cup.text = cupNumber.ToString();

            obtainCup.color = Color.red;
            obtainCup.alpha = 0.0f;
            obtainCup.text = obtainCupNumber.ToString();
            obtainCupMarkIcon.color = Color.red;
            obtainCupMarkIcon.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 180.0f);
            obtainCupMarkIcon.alpha = 0.0f;
         
            // The stored total is reduced before the animation, in the same way as the win path.
            Game.instance.dataObject.data.Cup -= obtainCupNumber;

            yield return new WaitForSeconds(0.25f);

            Vector3 moveIconPosition = obtainCupMarkIcon.transform.localPosition;
            moveIconPosition.y -= 16.0f;
            TweenPosition.Begin(obtainCupMarkIcon.gameObject, 0.5f, moveIconPosition);
            TweenAlpha.Begin(obtainCupMarkIcon.gameObject, 0.5f, 1.0f);

            yield return new WaitForSeconds(0.25f);

            Vector3 moveLabelPosition = obtainCup.transform.localPosition;
            moveLabelPosition.y -= 16.0f;
            TweenPosition.Begin(obtainCup.gameObject, 0.5f, moveLabelPosition);
            TweenAlpha.Begin(obtainCup.gameObject, 0.5f, 1.0f);

            yield return new WaitForSeconds(0.5f);

            // For example, with cupData 1200 and obtainCupData 25, the label counts down through
            // 1199 to 1175, one step per frame.
            int newCupNumber = cupNumber - obtainCupNumber;
            while (cupNumber > newCupNumber)
            {
                cupNumber--;
                cup.text = cupNumber.ToString();
                yield return 1;
            }

            yield return new WaitForSeconds(0.25f);

            
            DisplayCompleted();
        }

        /// <summary>
        /// Called at the end of every result coroutine. If task rewards are pending, each one is
        /// shown and canReturn stays false; otherwise returning is allowed at once.
        /// </summary>
        void DisplayCompleted()
        {
            if (Game.instance.dataObject.TaskRewardData.Count > 0)
            {
                foreach(var item in Game.instance.dataObject.TaskRewardData)
                {
                    TaskPage.ShowTaskReward(item);
                }
            }
            else
            {
                canReturn = true;
            }
        }

        /// <summary>
        /// isWin selects which side of mvp_data belongs to the local player: on a win the winner_*
        /// figures are shown as "mine", on a loss the loser_* figures are.
        /// </summary>
        void SetInfo(common.player_info myInfo,common.player_info otherInfo,common.mvp_data mvp,bool isWin)
        {
            myNickname.text = myInfo.nick_name;            
            otherNickname.text = otherInfo.nick_name;

            // These print calls only write the two use-time values to the Unity console.
            print("---我方时间："+mvp.winner_use_time);
            print("---对方时间：" + mvp.loser_use_time);

            if (isWin)
			{
				cupBG.spriteName = "win_bg1";

                myAttackTotal.text = mvp.winner_damage.ToString();
                myTreatmentTotal.text = mvp.winner_cure.ToString();
                myTimeTotal.text = TimestampUtils.GetFormatTime(mvp.winner_use_time,TimestampUtils.ShowTimeType.MINUTE);

                otherAttackTotal.text = mvp.loser_damage.ToString();
                otherTreatmentTotal.text = mvp.loser_cure.ToString();
                otherTimeTotal.text = TimestampUtils.GetFormatTime(mvp.loser_use_time, TimestampUtils.ShowTimeType.MINUTE);
            }
            else
			{
				cupBG.spriteName = "lose_bg1";

                myAttackTotal.text = mvp.loser_damage.ToString();
                myTreatmentTotal.text = mvp.loser_cure.ToString();
                myTimeTotal.text = TimestampUtils.GetFormatTime(mvp.loser_use_time, TimestampUtils.ShowTimeType.MINUTE);

                otherAttackTotal.text = mvp.winner_damage.ToString();
                otherTreatmentTotal.text = mvp.winner_cure.ToString();
                otherTimeTotal.text = TimestampUtils.GetFormatTime(mvp.winner_use_time, TimestampUtils.ShowTimeType.MINUTE);
            }

            // An mvp_uid of 0 means there is no MVP, so both MVP markers are hidden.
            if (mvp.mvp_uid == 0) {
                NGUITools.SetActive(myMVPParent, false);
                NGUITools.SetActive(otherMVPParent, false);
            } else {
				// The local player's heroes are searched first, and the opponent's only if none
				// matched. If no hero on either side has the uid, both MVP parents keep whatever
				// state they had before.
				bool isMyMVP = false;
				foreach(var item in myInfo.heros){
					if (item.UID == mvp.mvp_uid) {	
						NGUITools.SetActive(myMVPParent, true);
						// The hero's ID, not its UID, selects the icon from the Heros config.
						myMVPIcon.spriteName = Game.instance.configObject.Heros[item.ID].Icon;
						NGUITools.SetActive(otherMVPParent, false);
						isMyMVP = true;
						break;
					}
				}

				if (!isMyMVP) {
					foreach(var item in otherInfo.heros){
						if (item.UID == mvp.mvp_uid) {
							NGUITools.SetActive(otherMVPParent, true);
							otherMVPIcon.spriteName = Game.instance.configObject.Heros[item.ID].Icon;
							NGUITools.SetActive(myMVPParent, false);
							break;
						}
					}
				}
           }
        }

        /// <summary>
        /// Clicks before DisplayCompleted has enabled returning are ignored.
        /// </summary>
        private void ButtonOnClick_Return(GameObject obj)
        {
            if (canReturn)
            {
                // The target scene name is set in the shared loading defines before the transition
                // prefab is spawned, which then loads that scene.
                common.CommonDefines.Loading.LOAD_SCENE_NAME = "Main";
                Instantiate(loadEffect);
            }
        }

        private void SetFirstWin(bool isFirstWin,int material)
        {
            if (isFirstWin)
            {
                // Passes the material amount to SetMaterialData under the fixed id 300001 before
                // showing the first-win marker.
                Game.instance.dataObject.SetMaterialData(300001, material);
                NGUITools.SetActive(firstWin, true);
            }
            else
            {
                NGUITools.SetActive(firstWin, false);
            }
            
        }
        
        /// <summary>
        /// A positive amount is added to the stored coin balance and shown. Zero or a negative
        /// amount changes nothing and hides the reward panel.
        /// </summary>
        private void ShowGold(int gold)
        {
            if (gold > 0)
            {
                Game.instance.dataObject.data.Coin += gold;
                rewardGold.text = gold.ToString();
                NGUITools.SetActive(rewardParent, true);
            }
            else
            {
                NGUITools.SetActive(rewardParent, false);
            }
       }
    }
}
