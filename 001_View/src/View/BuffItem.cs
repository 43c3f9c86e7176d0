/*
 * Buff entry that shows a buff's icon, localized name and a caller-supplied description, looked up
 * by id in the Buff config.
 */
using UnityEngine;

namespace View
{
    public class BuffItem : MonoBehaviour {

        public UISprite icon;
        public UILabel buffName;
        public UILabel describe;

        private config.Buff buffConfig;

        private Color greenColor=new Color(0.5254902f, 0.9490196f, 0.3372549f);
        private Color redColor = new Color(0.92941177f, 0.33333334f, 0.7372549f);

        public void SetInfo(int buffId,string buffInfo)
        {
            buffConfig = Game.instance.configObject.Buff[buffId];

            icon.spriteName = buffConfig.Icon;
            buffName.text = Localization.Get(buffConfig.BuffName);

            // A BuffGain of 0 colours the name green and 1 colours it red; any other value leaves
            // the label's current colour.
            if (buffConfig.BuffGain == 0)
            {  
                buffName.color = greenColor;
            }
            else if (buffConfig.BuffGain == 1)
            {
                buffName.color = redColor;
            }

            describe.text = buffInfo;
        }
    }
}
