/*
 * Tests friends, chat and friend challenges by driving the client through Harness on one side and
 * an OtherPlayer on the other: a raw TCP client of the server's protocol, logged in as a second
 * account. OtherPlayer sends each message as a 4-byte big-endian length followed by a DES-ECB
 * encrypted protobuf net_proto that wraps the inner message. A background thread sorts incoming
 * frames into responses, taken in arrival order by Request, and pushes, which are kept for later
 * queries. The tests change something on one side and then poll with RunUntil for labels, sprites,
 * client data or received pushes on the other. An OtherPlayer can only be built while
 * Game.instance exists, because it reads the port, key and version from netObject.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using common;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using slg_message;
using UnityEngine;
using View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Friends and chat: the game's player is "tester" (10001) through the harness; the other side is a plain
    /// client of the server's protocol.
    /// </summary>
    public class SocialTests
    {
        /// <summary>
        /// Prefix of the social page in the hub's grid cell 4; the row, chat and online-count paths
        /// are built from it.
        /// </summary>
        const string Social = "HomePage/menuInfoScrollView/menuInfosGrid/4/SocialityPage/";
        /// <summary>
        /// The first row of the friend list; the tests have at most one friend, so this is the only
        /// row checked.
        /// </summary>
        const string Row = Social + "friendsParent/friendListPanel/friendList/0/";
        const string Chat = Social + "friendChat/";
        const string Find = "Game/UIPool/FindFriendsPage/";
        /// <summary>
        /// The game's player id; the other side's friend requests, chats and challenges target it.
        /// </summary>
        const long Tester = 10001;
        /// <summary>
        /// Used as the RunUntil limit: 20 game seconds, or 600 frames at 1/30 s.
        /// </summary>
        const float Wait = 20; // game seconds for a server round trip

        /// <summary>Another player on the server's wire: NetService's framing, requests answered in order, pushes kept.</summary>
        internal sealed class OtherPlayer : IDisposable
        {
            /// <summary>
            /// One serializer shared by every OtherPlayer for the outer and inner messages.
            /// </summary>
            static readonly gen_serializer_proj Model = new gen_serializer_proj();
            readonly TcpClient client;
            readonly NetworkStream stream;
            /// <summary>
            /// Its key is set in the constructor from the client's netObject, and it both encrypts
            /// sends and decrypts reads.
            /// </summary>
            readonly DES des = DES.Create();
            /// <summary>
            /// Responses use a blocking collection so Request can wait with a timeout. Pushes use a
            /// concurrent queue because the read thread adds to it while test code enumerates it.
            /// </summary>
            readonly BlockingCollection<net_proto> responses = new BlockingCollection<net_proto>();
            public readonly ConcurrentQueue<net_proto> pushes = new ConcurrentQueue<net_proto>();
            /// <summary>
            /// Pre-incremented in Send, so the first request carries 1; answers are not matched
            /// against it.
            /// </summary>
            int reqID;
            public long playerId;

            public OtherPlayer(string account, string password)
            {
                // Connects to the client's port plus one. Harness starts the server's second
                // listener on httpPort + 1 and rewrites netObject.port to httpPort every frame.
                client = new TcpClient("127.0.0.1", Game.instance.netObject.port + 1);
                stream = client.GetStream();
                // Discards the 8 bytes the server sends on connect. Otherwise the read thread
                // would take them as the length of a frame.
                stream.ReadExactly(new byte[8]);
                des.Key = Encoding.ASCII.GetBytes(Game.instance.netObject.desKey);
                // The reader must run before the first Request, which blocks on responses. As a
                // background thread, it does not keep the test process alive.
                new Thread(Read) { IsBackground = true }.Start();
                // The password is sent as the lowercase hex MD5 of its UTF-8 bytes, the same form
                // RegisterAccount is given in these tests.
                string pwd = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(password)));
                // Three requests run in sequence: VerifyAccount yields the player id, then
                // Game.Login and Friend.Login. The tests rely on a constructed OtherPlayer showing
                // as online to its friends.
                playerId = Request<auth_response>("Auth.VerifyAccount", new auth_request { account = account, pwd = pwd, version = Game.instance.netObject.netVersion }).info.player_id;
                Request<login_response>("Game.Login", new login_request { player_id = playerId });
                Request<player_friend_login_response>("Friend.Login", new player_friend_login_request { player_id = playerId });
            }

            /// <summary>
            /// Loops until any exception, which includes the one raised when Dispose closes the
            /// socket. After that, nothing more is queued and Requests time out.
            /// </summary>
            void Read()
            {
                try
                {
                    while (true)
                    {
                        byte[] length = new byte[4];
                        stream.ReadExactly(length);
                        // The prefix gives the size of the encrypted body; for example, bytes 00
                        // 00 00 10 mean a 16-byte body follows.
                        byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(length)];
                        stream.ReadExactly(body);
                        net_proto proto = Read<net_proto>(des.DecryptEcb(body, PaddingMode.PKCS7));
                        // PUSH frames go to pushes, and every other type goes to responses, where
                        // Request takes them.
                        if (proto.ptype == net_proto.proto_type.PUSH) pushes.Enqueue(proto);
                        else responses.Add(proto);
                    }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// A null byte array parses as an empty stream, which gives a message with default
            /// fields.
            /// </summary>
            static T Read<T>(byte[] bytes) { return (T)Model.Deserialize(new MemoryStream(bytes ?? new byte[0]), null, typeof(T)); }

            void Send(net_proto.proto_type ptype, string command, IExtensible msg)
            {
                MemoryStream inner = new MemoryStream(), outer = new MemoryStream();
                Model.Serialize(inner, msg);
                // The inner message is serialized first and carried as bytes in the outer
                // net_proto. The version field is always 100.
                Model.Serialize(outer, new net_proto { ptype = ptype, version = 100, command = command, reqID = ++reqID, msg = inner.ToArray() });
                byte[] body = des.EncryptEcb(outer.ToArray(), PaddingMode.PKCS7);
                // A 24-byte encrypted body, for example, gives a 28-byte frame starting 00 00 00
                // 18.
                byte[] frame = new byte[4 + body.Length];
                BinaryPrimitives.WriteInt32BigEndian(frame, body.Length);
                body.CopyTo(frame, 4);
                stream.Write(frame);
            }

            public T Request<T>(string command, IExtensible msg)
            {
                Send(net_proto.proto_type.REQUEST, command, msg);
                // The wait is 5000 ms of wall-clock time, not game time. The first queued answer
                // is returned whatever request it belongs to, so Requests must not overlap.
                Assert.True(responses.TryTake(out net_proto answer, 5000), "no answer to " + command);
                return Read<T>(answer.msg);
            }

            /// <summary>
            /// Sends without waiting for any answer.
            /// </summary>
            public void Notify(string command, IExtensible msg) { Send(net_proto.proto_type.NOTIFY, command, msg); }

            /// <summary>The pushes of this command received so far.</summary>
            public T[] Pushes<T>(string command) { return pushes.Where(p => p.command == command).Select(p => Read<T>(p.msg)).ToArray(); }

            /// <summary>
            /// Closing the socket ends the read thread, and the tests then see this friend go
            /// offline on the game's side.
            /// </summary>
            public void Dispose() { client.Close(); }
        }

        /// <summary>
        /// The choose-login page shows only on some starts, so the account is entered only when it
        /// is present. Every path ends on the hub with menu button 4, the social page, tapped.
        /// </summary>
        static void Login(Harness h)
        {
            Assert.True(h.AtStart());
            h.Tap(Harness.Page + "startArea");
            if (h.Active(Harness.Page + "chooseLoginPage"))
            {
                h.Tap(Harness.Page + "chooseLoginPage/registerButton");
                h.Type(Harness.Page + "loginPage/username", "tester");
                h.Type(Harness.Page + "loginPage/password", "tester123");
                h.Tap(Harness.Page + "loginPage/login");
            }
            Assert.True(h.AtHub());
            h.Tap("HomePage/menuButtons/4");
        }

        /// <summary>Waits until the please-wait page has gone back to its pool (one instance), as a player would.</summary>
        static void Settle(Harness h) { Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/LoadingPage"), Wait)); }

        /// <summary>
        /// A nonzero local position means the refusal shake is still moving the widget. The tests
        /// call it right after the tap.
        /// </summary>
        static bool Shaking(string path) { return !EngineHost.Find(path).transform.localPosition.Equals(Vector3.zero); }

        static string Sprite(string path) { return EngineHost.Find(path).GetComponent<UISprite>().spriteName; }

        /// <summary>
        /// Chat bubbles are sorted by object name and prefixed by their item type: "me: " for the
        /// player's own messages, "other: " for the rest.
        /// </summary>
        static string[] Bubbles()
        {
            return EngineHost.Find(Chat + "chatTable").GetComponentsInChildren<chat.MessageItem>().OrderBy(m => m.name)
                .Select(m => (m is chat.MyTextMessageItem ? "me: " : "other: ") + ((chat.TextData)m.data).content).ToArray();
        }

        /// <summary>The game's player finds a player by name and sends it a friend request.</summary>
        static void Ask(Harness h, string name)
        {
            // Settle runs before the send tap, so the tap reaches the send button once the loading
            // page has left.
            h.Tap(Social + "findFriendsButton");
            h.Type(Find + "queryContent", name);
            h.Tap(Find + "queryButton");
            Assert.True(h.RunUntil(() => h.Label(Find + "friendInfoParent/nickname") == name, Wait));
            Settle(h);
            h.Tap(Find + "friendInfoParent/sendButton");
        }

        /// <summary>The other player asks, the game's player accepts on its FriendRequestPage.</summary>
        static void Befriend(Harness h, OtherPlayer other)
        {
            // Polls the client's request list until it holds one request and the first row shows
            // tester2. It then waits for the request page to deactivate, so later taps reach the
            // social page.
            other.Request<add_friend_response>("Friend.AddFriendReq", new add_friend_request { target_id = Tester });
            Assert.True(h.RunUntil(() => Game.instance.dataObject.FriendRequests.Count == 1, Wait));
            h.Tap(Social + "friendRequestButton");
            h.Tap("Game/UIPool/FriendRequestPage/itemPanel/itemTable/FriendRequestItem/consentButton");
            Assert.True(h.RunUntil(() => h.Label(Row + "nickName") == "tester2", Wait));
            h.Tap("Game/UIPool/FriendRequestPage/closeButton");
            Assert.True(h.RunUntil(() => !h.Active("Game/UIPool/FriendRequestPage"), Wait)); // its closing animation ends
        }

        /// <summary>
        /// Follows the friend list as it changes: an incoming request raises a prompt and icons.
        /// Accepting fills a row shown as 1/1 online, a disconnect shows 0/1 with the offline
        /// sprite, a reconnect shows 1/1 again, and a delete from the other side empties the list.
        /// </summary>
        [Fact]
        public void FriendsListFollowsRequestsStatusAndUpdates()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                // The label reads online friends over total friends.
                Assert.Equal("0/0", h.Label(Social + "onlineNumberLabel"));
                OtherPlayer other = new OtherPlayer("tester2", "tester234");
                other.Request<add_friend_response>("Friend.AddFriendReq", new add_friend_request { target_id = Tester });
                Assert.True(h.RunUntil(() => h.Prompts.Contains(Localization.Get("TipPage_100033")), Wait));
                Assert.True(h.Active(Social + "friendPromptIcon"));
                Assert.True(h.Active("HomePage/menuButtons/4/promptIcon"));

                h.Tap(Social + "friendRequestButton");
                h.Tap("Game/UIPool/FriendRequestPage/itemPanel/itemTable/FriendRequestItem/consentButton");
                Assert.True(h.RunUntil(() => h.Label(Row + "nickName") == "tester2", Wait));
                Assert.Equal("1/1", h.Label(Social + "onlineNumberLabel"));
                // bg50 marks an online friend's row, and bg51 is the sprite shown once the friend
                // disconnects.
                Assert.Equal("bg50", Sprite(Row + "stateBg"));
                Assert.False(h.Active(Social + "friendPromptIcon"));
                h.Tap("Game/UIPool/FriendRequestPage/closeButton");

                other.Dispose();
                Assert.True(h.RunUntil(() => h.Label(Social + "onlineNumberLabel") == "0/1", Wait));
                Assert.Equal("bg51", Sprite(Row + "stateBg"));
                other = new OtherPlayer("tester2", "tester234");
                Assert.True(h.RunUntil(() => h.Label(Social + "onlineNumberLabel") == "1/1", Wait));

                // A delete sent as a notify from the other side removes the row from the game's
                // list.
                other.Notify("Friend.DeleteFriendNotify", new delete_friend_notify { target_id = Tester });
                Assert.True(h.RunUntil(() => h.Label(Social + "onlineNumberLabel") == "0/0", Wait));
                Assert.False(h.Active(Row + "nickName"));
                other.Dispose();
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// A search by name finds the player, and the send tap raises prompt TipPage_100016 and
        /// hides the send button. The other side then receives a FriendUpdatePush carrying the
        /// request from the game's player.
        /// </summary>
        [Fact]
        public void FindPlayerByNameAndSendRequest()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                using (OtherPlayer other = new OtherPlayer("tester2", "tester234"))
                {
                    Ask(h, "tester2");
                    Assert.True(h.RunUntil(() => h.Prompts.Contains(Localization.Get("TipPage_100016")), Wait));
                    Assert.False(h.Active(Find + "friendInfoParent/sendButton"));
                    Assert.True(h.RunUntil(() => other.Pushes<add_friend_push>("FriendUpdatePush").Any(p => p.request?.player_id == Tester), Wait));
                    h.Tap(Find + "blockArea");
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Search refusals: an empty query is rejected on the spot with a prompt and a shake. An
        /// unknown name shows the not-found prompt. The player's own show id finds "Tester", but
        /// the request to itself fails and leaves the send button active.
        /// </summary>
        [Fact]
        public void SearchChecks_EmptyQueryNotFoundAndFailedRequest()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                h.Tap(Social + "findFriendsButton");
                // Checked on the frame after the tap, with no server round trip.
                h.Tap(Find + "queryButton");
                Assert.Equal(Localization.Get("FriendSearch_100002"), h.Label(Find + "prompt"));
                Assert.True(Shaking(Find + "queryContent"));

                h.Type(Find + "queryContent", "nobody");
                h.Tap(Find + "queryButton");
                Assert.True(h.RunUntil(() => h.Label(Find + "prompt") == Localization.Get("FriendSearch_100001"), Wait));
                Assert.False(h.Active(Find + "friendInfoParent"));
                Settle(h);

                // the own show id is found, but a request to oneself fails
                h.Type(Find + "queryContent", "10001");
                h.Tap(Find + "queryButton");
                Assert.True(h.RunUntil(() => h.Label(Find + "friendInfoParent/nickname") == "Tester", Wait));
                Settle(h);
                h.Tap(Find + "friendInfoParent/sendButton");
                Assert.True(h.RunUntil(() => h.Label(Find + "prompt") == Localization.Get("FriendSearch_100004"), Wait));
                Assert.True(h.Active(Find + "friendInfoParent/sendButton"));
                h.Tap(Find + "blockArea");
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Requests from two other accounts are both listed, after the game's player has also asked
        /// tester2. Refusing tester3 and accepting tester2 update the items at once, and the
        /// server's lists agree. A repeated confirm followed by a relaunch still leaves a single
        /// friend.
        /// </summary>
        [Fact]
        public void AnswerRequestsRefuseOneAcceptOther()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                using (OtherPlayer other = new OtherPlayer("tester2", "tester234"))
                {
                    // Registers tester3 over tester2's connection, so that a third client can log
                    // in.
                    Assert.True(other.Request<register_response>("Auth.RegisterAccount", new register_request { area = area_code.CN, account = "tester3", pwd = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes("tester345"))) }).err_code.err_code == error_code.code.SUCCESS);
                    using (OtherPlayer third = new OtherPlayer("tester3", "tester345"))
                    {
                        // the game's player has asked tester2 too
                        Ask(h, "tester2");
                        Assert.True(h.RunUntil(() => other.Pushes<add_friend_push>("FriendUpdatePush").Any(p => p.request?.player_id == Tester), Wait));
                        h.Tap(Find + "blockArea");
                        other.Request<add_friend_response>("Friend.AddFriendReq", new add_friend_request { target_id = Tester });
                        third.Request<add_friend_response>("Friend.AddFriendReq", new add_friend_request { target_id = Tester });
                        Assert.True(h.RunUntil(() => Game.instance.dataObject.FriendRequests.Count == 2, Wait));
                        h.Tap(Social + "friendRequestButton");
                        FriendRequestItem[] items = EngineHost.Find("Game/UIPool/FriendRequestPage/itemPanel/itemTable").GetComponentsInChildren<FriendRequestItem>();
                        // The two items are picked by FriendId, so the test does not depend on the
                        // order the page lists them in.
                        FriendRequestItem refused = items.Single(i => i.FriendId == third.playerId), accepted = items.Single(i => i.FriendId == other.playerId);

                        // UICamera.Tap runs no frame, so the refused sprite and the shortened
                        // request list are already in place before any frame.
                        Assert.True(UICamera.Tap(refused.refuseButton.gameObject));
                        Assert.Equal("canceled1", refused.result.spriteName);
                        Assert.Equal(new[] { other.playerId }, Game.instance.dataObject.FriendRequests.Select(f => f.player_id));

                        Assert.True(UICamera.Tap(accepted.consentButton.gameObject));
                        Assert.Equal("added1", accepted.result.spriteName);
                        Assert.True(h.RunUntil(() => h.Label(Row + "nickName") == "tester2", Wait));
                        Assert.Empty(Game.instance.dataObject.FriendRequests);
                        Assert.True(h.RunUntil(() => other.Pushes<add_friend_push>("FriendUpdatePush").Any(p => p.friend?.player_id == Tester), Wait));

                        // the server's lists follow: the refused player is no friend, the accepted one is, once, and its
                        // own request to the game's player is gone; accepting that again adds nothing
                        Assert.Empty(third.Request<player_friend_login_response>("Friend.Login", new player_friend_login_request { player_id = third.playerId }).friends);
                        player_friend_login_response lists = other.Request<player_friend_login_response>("Friend.Login", new player_friend_login_request { player_id = other.playerId });
                        Assert.Equal(Tester, lists.friends.Single().player_id);
                        Assert.Empty(lists.friend_requests);
                        // Repeats the confirm for an existing friend. After the relaunch and
                        // login, the list still shows one row and 1/1.
                        other.Notify("Friend.ConfirmAddFriendNotify", new confirm_add_friend_notify { target_id = Tester });
                        h.Tap("Game/UIPool/FriendRequestPage/closeButton");
                        h.Launch();
                        Login(h);
                        Assert.True(h.RunUntil(() => h.Label(Row + "nickName") == "tester2", Wait));
                        Assert.Equal("1/1", h.Label(Social + "onlineNumberLabel"));
                    }
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void DeleteFriendRemovesRowsAndChatHistory()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                using (OtherPlayer other = new OtherPlayer("tester2", "tester234"))
                {
                    Befriend(h, other);
                    other.Request<friend_chat_response>("Friend.Chat", new friend_chat_request { player_id = Tester, msg = "bye" });
                    // bg42 appears on the row's chat background once a message has arrived from
                    // the friend.
                    Assert.True(h.RunUntil(() => Sprite(Row + "chatBG") == "bg42", Wait));

                    h.Tap(Row + "deleteButton");
                    h.Tap("Game/UIPool/DeleteFriendsPage/deleteFriendButton");
                    Assert.True(h.RunUntil(() => h.Label(Social + "onlineNumberLabel") == "0/0", Wait));
                    Assert.False(h.Active(Row + "nickName"));
                    Assert.True(h.RunUntil(() => other.Pushes<add_friend_push>("FriendUpdatePush").Any(p => p.delete?.player_id == Tester), Wait));
                }
                h.Launch(); // the history is written when the app closes
                // The saved history file must no longer contain the deleted friend's message.
                Assert.DoesNotContain("bye", File.ReadAllText(Path.Combine(h.dataPath, "chatMessage.dat")));
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Messages sent both ways show as ordered bubbles. A message sent while the game is
        /// relaunched waits on the server and arrives at the next login. After that it is saved as
        /// delivered and not added again on the following login.
        /// </summary>
        [Fact]
        public void PrivateChatBothWaysKeptAndOfflineMessageReplayedOnce()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                OtherPlayer other = new OtherPlayer("tester2", "tester234");
                Befriend(h, other);
                h.Tap(Row + "chatButton");
                h.Type(Chat + "inputParent/chatInput", "hello");
                h.Tap(Chat + "inputParent/sendButton");
                Assert.True(h.RunUntil(() => other.Pushes<friend_chat_push>("FriendChatPush").Any(p => p.msg == "hello"), Wait));
                // The input box is cleared once the message is sent.
                Assert.Equal("", h.Label(Chat + "inputParent/chatInput"));
                other.Request<friend_chat_response>("Friend.Chat", new friend_chat_request { player_id = Tester, msg = "hi" });
                Assert.True(h.RunUntil(() => Bubbles().Length == 2, Wait));
                Assert.Equal(new[] { "me: hello", "other: hi" }, Bubbles());

                // while the game's player is away, the message waits on the server
                h.Launch();
                // Polled in wall-clock milliseconds because no frames are run here; the OFFLINE
                // status push arrives on the other client's read thread.
                Assert.True(SpinWait.SpinUntil(() => other.Pushes<friend_status_push>("FriendStatusPush").Any(p => p.status == friend_online_status.OFFLINE_STATUS), 20000));
                other.Request<friend_chat_response>("Friend.Chat", new friend_chat_request { player_id = Tester, msg = "while away" });
                Login(h);
                // The waiting message marks the row with bg42 right after login.
                Assert.Equal("bg42", Sprite(Row + "chatBG"));
                h.Tap(Row + "chatButton");
                Assert.Equal(new[] { "me: hello", "other: hi", "other: while away" }, Bubbles());

                h.Launch();
                // the message that came while its chat was closed is kept as delivered
                Assert.All(JObject.Parse(File.ReadAllText(Path.Combine(h.dataPath, "chatMessage.dat")))["textData"], m => Assert.Equal((int)chat.MessageState.Done, (int)m["state"]));
                Login(h);
                // The conversation was opened before the relaunch, so the row shows bg41 and the
                // bubbles are not duplicated.
                Assert.Equal("bg41", Sprite(Row + "chatBG"));
                h.Tap(Row + "chatButton");
                Assert.Equal(new[] { "me: hello", "other: hi", "other: while away" }, Bubbles());
                other.Dispose();
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void ChatChecks_EmptyMessagesAndByteLimit()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                // Text made only of markup tags is refused as empty: the game shows prompt
                // TipPage_100018 and shakes the input.
                h.Type(Social + "inputParent/chatInput", "[b][/b]");
                h.Tap(Social + "inputParent/chatSendButton");
                Assert.Contains(Localization.Get("TipPage_100018"), h.Prompts);
                Assert.True(Shaking(Social + "inputParent"));

                using (OtherPlayer other = new OtherPlayer("tester2", "tester234"))
                {
                    Befriend(h, other);
                    h.Tap(Row + "chatButton");
                    // An empty send in the friend chat only shakes the input and adds no bubble.
                    h.Tap(Chat + "inputParent/sendButton");
                    Assert.True(Shaking(Chat + "inputParent"));
                    Assert.Empty(Bubbles());

                    // 30 characters of the view's textNumber, tripled: longer text loses a character a frame
                    h.Type(Chat + "inputParent/chatInput", new string('x', 95));
                    // 95 characters against a 90 limit need 5 frames of trimming at one character
                    // a frame; 6 frames leave a margin, since Type itself runs no frame.
                    h.RunFrames(6);
                    Assert.Equal(90, EngineHost.Find(Chat + "inputParent/chatInput").GetComponent<UIInput>().value.Length);
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        [Fact]
        public void WorldChatShownOnBothSides()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                using (OtherPlayer other = new OtherPlayer("tester2", "tester234"))
                {
                    h.Type(Social + "inputParent/chatInput", "hello world");
                    h.Tap(Social + "inputParent/chatSendButton");
                    Assert.True(h.RunUntil(() => h.Label(Social + "textList").Contains("hello world"), Wait));
                    Assert.Contains("Tester", h.Label(Social + "textList"));
                    Assert.Equal("", h.Label(Social + "inputParent/chatInput"));
                    Assert.True(h.RunUntil(() => other.Pushes<global_chat_push>("GlobalPush").Any(p => p.msg == "hello world" && p.name == "Tester"), Wait));

                    other.Request<global_chat_response>("Chat.Chat", new global_chat_request { msg = "hi all" });
                    // The exact label text includes the colour-closing tag, a full-width colon, a
                    // newline and indentation before the message.
                    Assert.True(h.RunUntil(() => h.Label(Social + "textList").Contains("tester2：[-]\n      hi all"), Wait));
                }
                Assert.Empty(EngineHost.Errors);
            }
        }

        /// <summary>
        /// Challenges: the show-battle button prompts, and challenging an offline friend gives
        /// another prompt. An online challenge shows a wait label and sends a challenge status, and
        /// leaving the chat restores the online status. Accepting the friend's challenge on the row
        /// enters a battle against tester2.
        /// </summary>
        [Fact]
        public void ChallengeFriendCancelThenAcceptEntersBattle()
        {
            using (Harness h = new Harness())
            {
                Login(h);
                OtherPlayer other = new OtherPlayer("tester2", "tester234");
                Befriend(h, other);
                h.Tap(Row + "showBattleButton");
                Assert.Contains(Localization.Get("TipPage_100019"), h.Prompts);
                other.Dispose();
                Assert.True(h.RunUntil(() => Sprite(Row + "stateBg") == "bg51", Wait));
                h.Tap(Row + "battleButton");
                Assert.Contains(Localization.Get("TipPage_100017"), h.Prompts);

                other = new OtherPlayer("tester2", "tester234");
                Assert.True(h.RunUntil(() => Sprite(Row + "stateBg") == "bg50", Wait));
                // While the challenge waits, the chat's battle button collider is disabled so it
                // cannot be sent twice.
                h.Tap(Row + "battleButton");
                Assert.True(h.RunUntil(() => h.Active(Chat + "waitBattleLabel"), Wait));
                Assert.False(EngineHost.Find(Chat + "battleButton").GetComponent<BoxCollider>().enabled);
                Assert.True(h.RunUntil(() => other.Pushes<friend_status_push>("FriendStatusPush").Any(p => p.status == friend_online_status.CHALLENGE_STATUS), Wait));
                Settle(h);
                // Returning from the chat ends the wait; the last status the other side receives
                // is ONLINE.
                h.Tap(Chat + "returnButton");
                Assert.True(h.RunUntil(() => h.Active(Row + "nickName"), Wait));
                Assert.True(h.RunUntil(() => other.Pushes<friend_status_push>("FriendStatusPush").Last().status == friend_online_status.ONLINE_STATUS, Wait));

                // the other challenges; the game's player accepts on its row
                other.Request<friend_challenge_response>("Friend.Challenge", new friend_challenge_request { player_id = Tester });
                // bg42 on the row's battle background marks a pending challenge, and tapping the
                // battle button accepts it.
                Assert.True(h.RunUntil(() => Sprite(Row + "battleBG") == "bg42", Wait));
                h.Tap(Row + "battleButton");
                Assert.True(h.RunUntil(() => h.Label("BattlePVEPage/otherNickname") == "tester2", Wait));
                Assert.True(Game.instance.stateObject.IsBattleNow());
                Assert.True(h.RunUntil(() => other.Pushes<enter_battle_push>("EnterBattlePush").Length == 1, Wait));
                other.Dispose();
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}
