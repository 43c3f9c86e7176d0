/*
 * Fills one hero card from a hero record: the setter looks up the hero's config and level table by
 * ID, shows level and icon, and shows piece progress toward the next level.
 */
using config;
using System.Collections.Generic;
using UnityEngine;
using util;

namespace View
{
    public class HeroCardMapping : MonoBehaviour
    {
        public UILabel label;
        public UISprite frameBG;
        public UISprite icon;
        public UILabel levelLabel;
        public UILabel energyLabel;
        public UISlider numberSlider;
        public UILabel numberLabel;
        public Animation display;

        private common.hero _heroData;
        private Heros _heroConfig;
        private List<HerosLevel> _heroLevelConfig;

        public common.hero HeroData
        {
            get
            {
                return _heroData;
            }
            set
            {
                _heroData = value;
                _heroConfig = SingletonObject<Game>.instance.configObject.Heros[_heroData.ID];
                _heroLevelConfig = SingletonObject<Game>.instance.configObject.GenedHerosLevel[_heroData.ID];
                levelLabel.text = _heroData.Level.ToString();
                icon.spriteName = _heroConfig.Icon;
                float need = 0;
                int index = 0;
                // Finds the level-table entry for the next level; the previous entry's Piece is
                // subtracted because the table's values are cumulative.
                foreach (HerosLevel item in _heroLevelConfig)
                {
                    if (item.Level == _heroData.Level + 1)
                    {
                        need = item.Piece;
                        // Example: entries with Piece 10 and 30, hero at level 1 finds level 2, so
                        // need is 30 minus 10, which is 20.
                        if (index > 0)
                        {
                            need = need - _heroLevelConfig[index - 1].Piece;
                        }
                        break;
                    }
                    index++;
                }
                // With no next-level entry, need stays 0 and the label and slider keep old values;
                // otherwise 15 of 20 pieces gives 0.75, capped at 1.
                if (need != 0)
                {
                    numberLabel.text = _heroData.Piece + " / " + need;
                    float ratio = _heroData.Piece / need;
                    numberSlider.value = ratio > 1 ? 1 : ratio;
                }
                // The UID and ID text is written but hidden at once.
                label.text = "UID:" + value.UID + "\nID:" + value.ID;
                NGUITools.SetActive(label.gameObject, false);
            }
        }

        void Awake()
        {
        }

        public void PlayDisplay()
        {
            if (display != null)
                display.Play();
        }
    }
}
