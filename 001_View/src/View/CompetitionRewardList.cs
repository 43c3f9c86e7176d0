/*
 * Reward list for a competition pool, looked up by id in the RewardPool config. Slot 0 is shown or
 * hidden only by whether the pool has rewards; its content is not set here.
 */
using UnityEngine;
using System.Collections.Generic;

namespace View
{
    public class CompetitionRewardList : MonoBehaviour
    {

        public UISprite bg;//认证图片提示
    public UILabel title;//认证标题
    public List<CompetitionRewardItem> items; //奖励列表

    public void ShowReward(int rewardId)
    {
        config.RewardPool pool = Game.instance.configObject.RewardPool[rewardId];


        if (pool.Reward.Count == 0)
        {
            NGUITools.SetActive(items[0].gameObject, false);
        }
        else
        {
            NGUITools.SetActive(items[0].gameObject, true);
        }


        // Each RewardAdd id fills the next slot from index 1 with the first reward of that pool,
        // and the rest are hidden. With two ids and five slots, slots 1 and 2 are filled and 3 and
        // 4 hidden. The RewardAdd count must not exceed items.Count minus 1.
        int i = 1;
        foreach (int p in pool.RewardAdd)
        {
            config.RewardPool pool_ = Game.instance.configObject.RewardPool[p];
            NGUITools.SetActive(items[i].gameObject, true);
            items[i].SetItem(pool_.Reward[0]);
            i++;
        }
        for (; i < items.Count; i++)
        {
            NGUITools.SetActive(items[i].gameObject, false);
        }



    }
}
}
