/*
 * Reward card that flips open and then reveals its name, icon and a quantity that counts up. Init
 * resets the card: it picks an atlas by item type, sets the icon and name, stops leftover tweens,
 * and puts the three labels back at their start positions with zero alpha. DisplayEffect runs as a
 * coroutine after Init: it flips the card, fades and lifts each label in turn, then counts the
 * number up to the total. The nested DataModel carries the type, icon, name and count.
 */
using System;
using System.Collections;

using UnityEngine;

namespace View
{
    public class RewardItem : MonoBehaviour
    {
        public TweenFlipComponent item;
        public GameObject unlockCard;

        public UIAtlas heroAtlas;
        public UIAtlas equipmentMaterialAtlas;
        public UIAtlas uiAtlas;

        public UISprite icon;
        public UILabel nameLabel;
        public UISprite numberSprite;
        public UILabel numberLabel;
        /// <summary>
        /// Target count from the data model. The number field holds the value currently shown while
        /// counting.
        /// </summary>
        private int totalNumber;
        private int number;

        /// <summary>
        /// Distance each label rises when revealed. With the default of 16, the name moves from y
        /// -146 to -130.
        /// </summary>
        public float tolerance = 16f;
        public Vector3 namePosition = new Vector3(0f, -146f, 0f); 
        public Vector3 iconPosition = new Vector3(-30f, -191f, 0f); 
        public Vector3 numberPosition = new Vector3(0f, -191f, 0f); 

        public void Init(DataModel dataModel)
        {
            item.Init();
            // Gold, diamond and material use the general UI atlas, blueprints use the equipment
            // atlas and heroes the hero atlas. Any other type keeps the previous atlas.
            switch (dataModel.Type) {
                case common.ItemType.GOLD:
                    icon.atlas = uiAtlas;
                    break;
                case common.ItemType.DIAMOND:
                    icon.atlas = uiAtlas;
                    break;
                case common.ItemType.MATERIAL:
                    icon.atlas = uiAtlas;
                    break;
                case common.ItemType.BLUEPRINT:
                    icon.atlas = equipmentMaterialAtlas;
                    break;
                case common.ItemType.HERO:
                    icon.atlas = heroAtlas;
                    break;
                default:
                    break;
            }

            icon.spriteName = dataModel.Icon;

            // Stops tweens left over from an earlier reveal so they do not move the reset label.
            // This only happens when both tween components are present.
            if (nameLabel.GetComponent<TweenPosition>() &&
                nameLabel.GetComponent<TweenAlpha>()) {

                nameLabel.GetComponent<TweenPosition>().enabled = false;
                nameLabel.GetComponent<TweenAlpha>().enabled = false;
            }
            nameLabel.text = dataModel.ItemName;
            // Hidden and placed back at the start position so DisplayEffect can fade it in and
            // lift it again.
            nameLabel.alpha = 0;
            nameLabel.transform.localPosition = namePosition;

            if (numberSprite.GetComponent<TweenPosition>() &&
                numberSprite.GetComponent<TweenAlpha>()) {

                numberSprite.GetComponent<TweenPosition>().enabled = false;
                numberSprite.GetComponent<TweenAlpha>().enabled = false;
            }
            numberSprite.alpha = 0;
            numberSprite.transform.localPosition = iconPosition;
            
            if (numberLabel.GetComponent<TweenPosition>() &&
                numberLabel.GetComponent<TweenAlpha>()) {
                
                numberLabel.GetComponent<TweenPosition>().enabled = false;
                numberLabel.GetComponent<TweenAlpha>().enabled = false;
            }
            totalNumber = dataModel.Number;
            numberLabel.alpha = 0;
            numberLabel.transform.localPosition = numberPosition;
        }

        public IEnumerator DisplayEffect()
        {
            // The card flips first. The name starts 0.2 s later and each following label 0.25 s
            // after the one before, with 0.3 s tweens, so the reveals overlap.
            item.ClickUIButton(unlockCard);
            yield return new WaitForSeconds(0.2f);

            // The offset is taken from the current position, which Init resets. Calling
            // DisplayEffect twice without Init would lift the labels further.
            Vector3 moveNamePosition = nameLabel.transform.localPosition;
            moveNamePosition.y += tolerance;
            TweenPosition.Begin(nameLabel.gameObject, 0.3f, moveNamePosition);
            TweenAlpha.Begin(nameLabel.gameObject, 0.3f, 1);

            yield return new WaitForSeconds(0.25f);

            Vector3 moveIconPosition = numberSprite.transform.localPosition;
            moveIconPosition.y += tolerance;
            TweenPosition.Begin(numberSprite.gameObject, 0.3f, moveIconPosition);
            TweenAlpha.Begin(numberSprite.gameObject, 0.3f, 1);

            yield return new WaitForSeconds(0.25f);
            
            Vector3 moveNumberPosition = numberLabel.transform.localPosition;
            moveNumberPosition.y += tolerance;
            TweenPosition.Begin(numberLabel.gameObject, 0.3f, moveNumberPosition);
            TweenAlpha.Begin(numberLabel.gameObject, 0.3f, 1);

            numberLabel.text = "0";
            number = 0;
            // Counts up one step per frame: +100 while more than 100 remains, then +10 while more
            // than 10 remains, then +1. For a total of 235 the label shows 100, 200, 210, 220,
            // 230, then 231 through 235, ending exactly on the total. A total of 0 or less leaves
            // the label at 0.
            while (number < totalNumber) {
                if ((totalNumber - number) > 100) {
                    number += 100;
                } else if ((totalNumber - number) > 10) {
                    number += 10;
                } else {
                    number += 1;
                }
                numberLabel.text = number.ToString();
                // yield return 0 waits one frame.
                yield return 0;
            }

        }

        /// <summary>
        /// Value holder filled by the caller and passed to Init.
        /// </summary>
        public class DataModel
        {
            private common.ItemType type;
            public common.ItemType Type
            {
                get
                {
                    return type;
                }

                set
                {
                    type = value;
                }
            }

            private string icon;
            public string Icon
            {
                get
                {
                    return icon;
                }

                set
                {
                    icon = value;
                }
            }

            private string itemName;
            public string ItemName
            {
                get
                {
                    return itemName;
                }

                set
                {
                    itemName = value;
                }
            }

            private int number;
            public int Number
            {
                get
                {
                    return number;
                }

                set
                {
                    number = value;
                }
            }
        }
    }
}
