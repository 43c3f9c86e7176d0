/*
 * Drop-preview row that turns a config.Drop into a type sprite, a localized type name and a
 * quantity text. Types 1 to 6 each map to a fixed sprite and localization key. Any other type
 * leaves both the sprite name and the label as empty strings. The quantity shows a single number
 * when the minimum and maximum match, otherwise a range.
 */
using UnityEngine;

namespace View
{
    public class BoxItem : MonoBehaviour
    {
        public UISprite icon;
        public UILabel itemName;
        public UILabel numberLabel;

        public void SetInfo(config.Drop item)
        {
            string bgIcon=string.Empty;
            string itemNameLabel=string.Empty;
            string number = string.Empty;

            switch (item.type)
            {
                case 1:
                    bgIcon = "type_gold";
                    itemNameLabel = Localization.Get("ShopPage_100004");
                    break;
                case 2:
                    bgIcon = "type_diamond";
                    itemNameLabel = Localization.Get("ShopPage_100003");
                    break;
                case 3:
                    bgIcon = "type_hero";
                    itemNameLabel = Localization.Get("ShopPage_100007");
                    break;
                case 4:
                    bgIcon = "type_material";
                    itemNameLabel = Localization.Get("ShopPage_100008");
                    break;
                case 5:
                    bgIcon = "type_blueprint";
                    itemNameLabel = Localization.Get("ShopPage_100009");
                    break;
                case 6:
                    bgIcon = "type_clothing";
                    itemNameLabel = Localization.Get("HerosEquip_100006");
                    break;
            }

            icon.spriteName = bgIcon;
            itemName.text = itemNameLabel;
            // For example, cmin 5 and cmax 5 show "5", while cmin 5 and cmax 10 show "5~10".
            if (item.cmin == item.cmax)
            {
                number = item.cmin.ToString();
            }
            else
            {
                number = item.cmin + "~" + item.cmax;
            }
            numberLabel.text = number;
           
        }
        
    }
}
