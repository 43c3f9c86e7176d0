/*
 * Fills one announcement entry in the mail list. The title is localized and the send time is
 * formatted as year-month-day. The picture is loaded asynchronously through the resource manager,
 * assigned once the load coroutine resumes, and then sized pixel-perfect.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;
using common;

namespace View
{
    public class MailNotice : MonoBehaviour
    {
        public UILabel title = null;
        public UISprite icon = null;
        public UILabel sendTime = null;
        public UITexture content = null;

        public void SetMail(mail mailData)
        {
            title.text = Localization.Get(mailData.title);
            sendTime.text = TimestampUtils.NormalizeTimpstamp(mailData.send_time).ToString("yyyy-MM-dd");
            StartCoroutine(SetMailContent(mailData.icon));
        }

        private IEnumerator SetMailContent(string mailContent)
        {
            // mail.icon is used as the resource key for the texture that fills content.
            MyAsyncOperation obj = util.SingletonObject<Game>.instance.resourceMgr.LoadAsync<Texture>(mailContent);
            yield return obj;
            content.mainTexture = obj.GetAsset<Texture>();
            content.MakePixelPerfect();
        }
    }
}
