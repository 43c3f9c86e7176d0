/*
 * Reward slot that maps a drop type from 1 to 5 to its sprite and shows the drop's minimum count.
 * Any other type keeps the previous sprite.
 */
using UnityEngine;

namespace View
{
    public class CompetitionRewardItem : MonoBehaviour {

        public UISprite icon;
        public UILabel number;

        public void SetItem(config.Drop reward)
        {
            switch(reward.type)
            {
            case 1:
                icon.spriteName="type_gold";
                break;
            case 2:
                icon.spriteName="type_diamond";
                break;
            case 3:
                icon.spriteName="type_hero";
                break;
            case 4:
                icon.spriteName="type_material";
                break;
            case 5:
                icon.spriteName="type_blueprint";
                break;
            }

            number.text = reward.cmin.ToString();
        }
    }
}
