/*
 * Colors a tab's title by the state of its UIToggle and shows a fixed prompt when the tab is
 * clicked. Awake gets the toggle from the same object before Start wires the click.
 */
using UnityEngine;

namespace View
{
    public class TeamRanking : MonoBehaviour
    {
        public UILabel teamTabTitle;
        private UIToggle teamTab;

        /// <summary>
        /// Selected tint: RGB 255, 207, 58 written as 0 to 1 fractions.
        /// </summary>
        private Color selectTabColor = new Color(1f,207f/255f,58f/255f);

        private void Awake()
        {
            teamTab = gameObject.GetComponent<UIToggle>();
        }

        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(teamTab.gameObject).onClick = SetTeam;
        }

        public void TabOnChange()
        {
            // Checked gives the selected tint; unchecked goes back to white.
            if (teamTab.value)
            {
                teamTabTitle.color = selectTabColor;
            }
            else
            {
                teamTabTitle.color = Color.white;
            }
        }

        private void SetTeam(GameObject obj)
        {
            // Shows the same prompt on every click, whatever the toggle state.
            PromptInfoPage.instance.ShowPromptInfo( Localization.Get( "TipPage_100010" ), Color.white, 0);
        }

    }
}
