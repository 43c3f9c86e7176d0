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
        /// The name step after the tutorial battle: the guide layout of the name page; a confirmed
        /// name marks step 2 done, here and on the server.
        /// </summary>
        public void Guide_2()
        {
            UIManager.CreateUI("NicknamePage", false, false);
            NicknamePage.instance.Init(true);
            NicknamePage.instance.renameSuccess += () => FinishStep(2, done => SingletonObject<Game>.instance.dataObject.data.guide.guide_2 = done);
        }

        /// <summary>
        /// Tells the server that guide step id is done; finished is told whether it was taken.
        /// </summary>
        public void FinishStep(int id, System.Action<bool> finished)
        {
            slg_message.guide_finish_request req = new slg_message.guide_finish_request();
            req.id = id;
            SingletonObject<Game>.instance.netObject.Request<slg_message.guide_finish_response>("Game.GuideFinish", req, res =>
            {
                finished(net.NetService.CheckSuccess((res as slg_message.guide_finish_response).err_code));
            }, true);
        }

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
