// Stand-in for the Facebook SDK for Unity (Facebook.Unity): sign-in. Init completes at once; a login completes at once
// with an access token made here (user id, random token, expiry) and leaves the user logged in.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IAccessTokenRefreshResult : IResult
    {
    }

    internal class Result : ILoginResult, IAccessTokenRefreshResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        internal string TokenString;
        internal string UserId;
        internal DateTime ExpirationTime;
        internal List<string> Permissions;

        public string ToJson()
        {
            return JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "user_id", UserId },
                { "access_token", TokenString },
                { "expiration_timestamp", ((DateTimeOffset)ExpirationTime).ToUnixTimeSeconds() },
                { "permissions", Permissions },
            });
        }
    }

    public static class FB
    {
        private static readonly Random random = new Random();
        private static readonly string userId = random.Next(100000000, int.MaxValue).ToString();

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        /// <summary>
        /// Here onInitComplete runs before Init returns and onHideUnity is never called, whereas
        /// the SDK calls onHideUnity when its dialogs cover the game.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            onInitComplete();
        }

        /// <summary>
        /// No login dialog appears, so the login always succeeds for the same user id and never
        /// sets Cancelled or Error, unlike the SDK, where the user may cancel.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            byte[] token = new byte[32];
            random.NextBytes(token);
            AccessToken.CurrentAccessToken = new AccessToken
            {
                UserId = userId,
                TokenString = BitConverter.ToString(token).Replace("-", ""),
                ExpirationTime = DateTime.UtcNow.AddDays(60),
                Permissions = new List<string>(permissions),
            };
            callback(new Result { RawResult = AccessToken.CurrentAccessToken.ToJson() });
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
        }

        public static class Mobile
        {
            /// <summary>Extends the current token's expiry; fails when nobody is logged in.</summary>
            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
            {
                if (!IsLoggedIn)
                {
                    callback(new Result { Error = "not logged in" });
                    return;
                }
                AccessToken.CurrentAccessToken.ExpirationTime = DateTime.UtcNow.AddDays(60);
                callback(new Result { RawResult = AccessToken.CurrentAccessToken.ToJson() });
            }
        }
    }
}
