/*
 * Menu tab button that swaps its background and icon sprites between a selected and an unselected
 * look, and can show a prompt dot.
 */
using UnityEngine;

namespace View
{
	public class MenuButton : MonoBehaviour
	{
		public UISprite bg;
		public UISprite icon;
		public string menuName;
		public UISprite promptIcon;
		public MenuNO menuNO;

		public void Selected()
		{
			bg.spriteName = "button_bg2";
			// Icon sprite names are menuName plus 2 when selected and plus 1 when not.
			icon.spriteName = menuName + "2";
		}

		public void UnSelected()
		{
			bg.spriteName = "button_bg1";
			icon.spriteName = menuName + "1";
		}

		public void SetPromptIcon(bool flag)
		{
            if (promptIcon != null)
            {
                NGUITools.SetActive(promptIcon.gameObject, flag);
            }
		}

		public enum MenuNO
		{
			One = 0,
			Two = 1,
			Three = 2,
			Four = 3,
			Five = 4
		}
	}
}
