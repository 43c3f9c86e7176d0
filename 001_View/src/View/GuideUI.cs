using util;

namespace View
{
    /// <summary>
    /// Steps of the new-player guide shown outside the battle.
    /// </summary>
    public class GuideUI
    {
        public static GuideUI instance = new GuideUI();

        /// <summary>
        /// The ladder-match guide: marks step 5 done, then goes on with the match.
        /// </summary>
        public void Guide_5(functional finished)
        {
            SingletonObject<Game>.instance.dataObject.data.guide.guide_5 = true;
            finished();
        }
    }
}
