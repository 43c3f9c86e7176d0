using common;
using config;
using net;
using ProtoBuf;
using slg_message;
using UnityEngine;
using util;

namespace View
{
    /// <summary>
    /// Real-money diamonds through the app store. A paid purchase is checked by the server
    /// (buy_auth_request with the store's receipt), which answers the new diamond count; the client
    /// credits nothing itself.
    /// </summary>
    public class IAPManager : MonoBehaviour
    {
        private bool _initialized;

        public void Initialize()
        {
            Store.AppStore.Initialize(ok => _initialized = ok);
        }

        /// <summary>
        /// productId is the Diamond config id; the Product row whose ItemId it is names the store
        /// SKU.
        /// </summary>
        public void Buy(string productId)
        {
            Product product = null;
            foreach (Product p in SingletonObject<Game>.instance.configObject.Product.Values)
            {
                if (p.ItemId.ToString() == productId)
                {
                    product = p;
                }
            }
            if (!_initialized || product == null)
            {
                _Failed();
                return;
            }
            Store.AppStore.Purchase(_IOS() ? product.AppleProductID : product.GoogleProductID, _OnPurchase);
        }

        void _OnPurchase(string receipt, bool paid)
        {
            if (!paid)
            {
                _Failed();
                return;
            }
            buy_auth_request req = new buy_auth_request();
            req.channel = _IOS() ? game_channel.APPLE : game_channel.GOOGLE_PLAYER;
            req.key = receipt;
            SingletonObject<Game>.instance.netObject.Request<buy_auth_response>("Game.BuyAuth", req, _OnBuyAuth);
        }

        void _OnBuyAuth(IExtensible obj)
        {
            buy_auth_response res = obj as buy_auth_response;
            if (!NetService.CheckSuccess(res.err_code))
            {
                _Failed();
                return;
            }
            SingletonObject<Game>.instance.dataObject.data.Diamond = res.current_diamond;
            if (HomePage.instance != null)
            {
                HomePage.instance.EditUI();
            }
        }

        bool _IOS()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer;
        }

        void _Failed()
        {
            PromptInfoPage.instance.ShowPromptInfo("purchase failed.", Color.red, 2.0f);
        }
    }
}
