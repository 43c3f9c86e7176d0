/*
 * Blueprint card that shows an equipment entry in one of four states, each with its own child
 * panel, name label and sprite. Setting ID works out the state from the player's forges and
 * equipment lists, then calls the matching Set* method. That method fills that panel from the
 * Equipment config and renames the GameObject with a zero-padded key. Only the Unlock state asks
 * the prompt manager whether to show the prompt icon. A click on the card goes to the main page
 * service's blueprint handler.
 */
using UnityEngine;
using common;

namespace View
{
    public class BlueprintCard : MonoBehaviour
    {
        public UISprite icon;

        public GameObject useParent;
        public GameObject haveParent;
        public GameObject unlockParent;
        public GameObject lockParent;

        public UILabel useName;
        public UILabel haveName;
        public UILabel unlockName;
        public UILabel lockName;


        public UISprite useSprite;
        public UISprite haveSprite;
        public UISprite unlockSprite;
        public UISprite lockSprite;

        public UISprite promptIcon;

        private EquipmentState equipmentState;
        /// <summary>
        /// The setter only stores the value and does not refresh the panels; only the ID setter
        /// redraws the card.
        /// </summary>
        public EquipmentState State
        {
            get { return equipmentState; }
            set
            {
                equipmentState = value;
            }
        }

        private int id;

        public int ID
        {
            get
            {
                return id;
            }

            set
            {
                id = value;

                // All four panels are hidden first, so exactly one is shown after the switch
                // below.
                NGUITools.SetActive(useParent, false);
                NGUITools.SetActive(haveParent, false);
                NGUITools.SetActive(unlockParent, false);
                NGUITools.SetActive(lockParent, false);
                equipmentState = common.EquipmentState.Lock;

                foreach (var item in Game.instance.dataObject.data.forges)
                {
                    // A forge entry with this id makes the card at least Unlock. The equipment
                    // scan can then raise it to Have for equipnum 0 or Use for equipnum 1. The
                    // inner loop does not stop, so the last matching equipment entry decides.
                    if (id == item.ID)
                    {
                        equipmentState = EquipmentState.Unlock;

                        foreach (var ep in Game.instance.dataObject.data.equipments)
                        {
                            if (id == ep.ID && ep.equipnum == 0)
                                equipmentState = common.EquipmentState.Have;
                            else if (id == ep.ID && ep.equipnum == 1)
                                equipmentState = common.EquipmentState.Use;
                        }
                        // Only the first matching forge entry is considered.
                        break;
                    }
                }

                switch (equipmentState)
                {
                    case EquipmentState.Use:
                        SetUse();
                        break;
                    case EquipmentState.Have:
                        SetHave();
                        break;
                    case EquipmentState.Unlock:
                        SetUnlock();
                        break;
                    case EquipmentState.Lock:
                        SetLock();
                        break;
                }
            }
        }
        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(gameObject).onClick = Game.instance.mainPageService.ButtonOnClick_BlueprintCard;
        }

        private void SetUse()
        {
            // For example, id 42 gives the name "0000000042".
            name = id.ToString("D10");
            SetPromptIcon(false);
            useName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            useSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(useParent, true);
        }

        private void SetHave()
        {
            name = id.ToString("D10");
            SetPromptIcon(false);
            haveName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            haveSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(haveParent, true);
        }

        private void SetUnlock()
        {
            name = id.ToString("D10");
            SetPromptIcon(Game.instance.promptManager.GetPrompt(PromptManager.DataType.BLUEPRINT, id));
            unlockName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            unlockSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(unlockParent, true);
        }

        private void SetLock()
        {
            // For example, a locked id 42 gives "1000000042", so a locked card's name starts with
            // "1" while a padded id below 1000000000 starts with "0".
            name = "1" + id.ToString("D9");
            SetPromptIcon(false);
            lockName.text = Localization.Get(Game.instance.configObject.Equipment[id].Name);
            lockSprite.spriteName = Game.instance.configObject.Equipment[id].Icon;
            NGUITools.SetActive(lockParent, true);
        }

        public void SetPromptIcon(bool flag)
        {
            // Cards without a prompt icon assigned skip this step.
            if(promptIcon != null){
                NGUITools.SetActive(promptIcon.gameObject,flag);
            }
        }
    }
}
