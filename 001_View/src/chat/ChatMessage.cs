/*
 * Keeps every friend chat message in memory keyed by its UID, shows the ones that belong to the
 * friend whose panel is open, and saves them as JSON in the persistent data folder. Incoming and
 * outgoing text first goes through _InitItemData, which stamps a rising sequence number. It then
 * goes through _ChangeItemState, which stores the message on Init and refreshes its on-screen item
 * on later states. Outgoing text is posted as a network request, and the response moves the
 * message to Done or Error. Start loads the saved file and OnDestroy saves it, after trimming each
 * friend's history to cacheMessageSizePerPlayer and deleting the files of dropped voice messages.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using File = System.IO.File;
using FileMode = System.IO.FileMode;
using FileStream = System.IO.FileStream;
using StreamWriter = System.IO.StreamWriter;
using StreamReader = System.IO.StreamReader;
using Guid = System.Guid;
using Newtonsoft.Json;

namespace chat
{
    public class ChatMessage : MonoBehaviour
    {
        /// <summary>
        /// Describes one pending voice download; instances are kept in _currentDownloadRequest.
        /// </summary>
        private class DownLoadVoiceRequest
        {
            public long otherUID;
            public string otherName;
            public string otherBadgeIcon;
            public string gvoiceID;
            public string UID;
        };

        /// <summary>
        /// This is the shape Json.NET writes to and reads from the save file. Text and voice
        /// messages sit in separate typed lists so each one deserializes to its own subclass. The
        /// next sequence number is saved too, so numbering continues after a restart.
        /// </summary>
        public class SaveSturct
        {
            public List<TextData> textData;
            public List<VoiceData> voiceData;
            public int sequence;
        };

        // sdk
        public string openID = "YOUR_OPEN_ID";
        public string appID = "YOUR_APP_ID";
        public string appKey = "YOUR_APP_KEY";
        /// <summary>
        /// 玩家缓存的聊天记录数
        /// </summary>
        public int cacheMessageSizePerPlayer = 20;
        public int maxVoicems = 20000;
        public int msTimeout = 5000;
        public float minVoiceSecs = 0.1f;
        /// <summary>
        /// This is the base name of the save file; GetPath turns "chatMessage" into
        /// persistentDataPath + "/chatMessage.dat".
        /// </summary>
        public string saveFileName = "chatMessage";

        
        /// <summary>
        /// Next sequence number to hand out. It starts at 1, is restored by Load and is reset to 1
        /// by CleanMessageRecord. It orders messages for display and for trimming.
        /// </summary>
        private int _currentSequence = 1;
        /// <summary>
        /// UID of the friend whose chat is on screen; CloseMessagePanel resets it to zero.
        /// </summary>
        private long _currentShowPlayerUID = 0;
        /// <summary>
        /// Every known message, keyed by its GUID-string UID. Save, Load, trimming and display all
        /// read this one store.
        /// </summary>
        private Dictionary<string, Data> _allMessageData = new Dictionary<string, Data>();
        /// <summary>
        /// View items created for the shown friend, searched by UID when a message's state changes.
        /// </summary>
        private List<MessageItem> _currentShowMessage = new List<MessageItem>();
        //下载文件请求
        private List<DownLoadVoiceRequest> _currentDownloadRequest = new List<DownLoadVoiceRequest>();
        // 累计的过期文件
        private List<string> _invalidFile = new List<string>();

        //-------------------------------------------------------static functions------------------

        public static string GetPath(string guid)
        {
            // Voice files and the save file share this folder and the .dat extension, so a UID
            // maps straight to a file path.
            return Application.persistentDataPath + "/" + guid + ".dat";
        }

        //-------------------------------------------------------common functions------------------

        void Awake()
        {
        }
        // Use this for initialization
        void Start()
        {
            try
            {
                // Load handles read and parse errors itself. This catch logs anything thrown while
                // filling the dictionary so that Start does not throw.
                Load();
            }
            catch (Exception e)
            {
                Logger.OnLog(Logger.LogLevel.ERROR, " [ChatMessage.Start] exception " + e.ToString());
            }
        }
        void OnDestroy()
        {
            // History reaches disk only here or when Save is called directly.
            Save();
        }
        public void CloseMessagePanel()
        {
            // Only the tracking list and the shown UID are cleared; the view objects are not
            // destroyed here.
            _currentShowMessage.Clear();
            _currentShowPlayerUID = 0;
        }
        public void ShowPlayerMessage(long showPlayerUID)
        {
            // Showing the same friend again does nothing, so items are not created twice. To
            // rebuild the view for the same friend, CloseMessagePanel must run first.
            if(_currentShowPlayerUID != showPlayerUID)
            {
                _currentShowPlayerUID = showPlayerUID;
                List<Data> tmpShow = new List<Data>();
                foreach (KeyValuePair<string, Data> pair in _allMessageData)
                {
                    if (_NeedNotifiy(pair.Value))
                    {
                        tmpShow.Add(pair.Value);
                    }
                }
                // Sorting by sequence shows messages oldest first; for example, sequences 7, 3, 5
                // appear as 3, 5, 7. Dictionary order alone carries no time order.
                tmpShow.Sort((Data i, Data j) => i.sequence - j.sequence);
                _ShowMessageItems(tmpShow);
            }
        }
        void _ShowMessageItem(Data itemData)
        {
            MessageItem item = _CreateMessageItem(itemData);
            _currentShowMessage.Add(item);

            // Each item is handed to the friend-chat view, reached through
            // View.SocialityPage.instance.
            View.SocialityPage.instance.friendChat.NewMessage(item);
        }
        void _ShowMessageItems(List<Data> items)
        {
            foreach (var item in items)
            {
                _ShowMessageItem(item);
            }
        }

        // 创建显示
        MessageItem _CreateMessageItem(Data itemData)
        {
            // Picks the view prefab and component from msgType. The as-cast yields null if msgType
            // and the object's class disagree.
            if (itemData.msgType == MessageType.MyTEXT)
            {
                GameObject obj1 = View.SocialityPage.instance.friendChat.CreateMyText();
                MyTextMessageItem item1 = obj1.GetComponent<MyTextMessageItem>();
                item1.Initialize(itemData as TextData);
                return item1;
            }
            else if (itemData.msgType == MessageType.TheirTEXT)
            {
                GameObject obj1 = View.SocialityPage.instance.friendChat.CreateOtherText();
                TheirTextMessageItem item1 = obj1.GetComponent<TheirTextMessageItem>();
                item1.Initialize(itemData as TextData);
                return item1;
            }
            else if (itemData.msgType == MessageType.MyVOICE)
            {
                GameObject obj1 = View.SocialityPage.instance.friendChat.CreateMyAudio();
                MyVoiceMessageItem item1 = obj1.GetComponent<MyVoiceMessageItem>();
                item1.Initialize(itemData as VoiceData);
                return item1;
            }
            else if(itemData.msgType == MessageType.TheirVoice)
            {
                GameObject obj1 = View.SocialityPage.instance.friendChat.CreateOtherAudio();
                TheirVoiceMessageItem item1 = obj1.GetComponent<TheirVoiceMessageItem>();
                item1.Initialize(itemData as VoiceData);
                return item1;
            }
            return null;
        }
        public void StartRecord()
        {
            
        }
        public string StopRecord()
        {
            return null;
        }
        bool _ValidVoiceFile(string UID)
        {
            return false;
        }
        public bool PlayVoice(string fileUID)
        {
            return false;
        }
        public bool StopPlayVoice()
        {
            return false;
        }

        public void NewTextMessageComming(long otherUID, string content)
        {
            TextData data = new TextData();
            data.content = content;
            // An incoming message gets a fresh GUID as its UID and goes straight from Init to
            // Done, because nothing has to be sent.
            _InitItemData(data, MessageType.TheirTEXT, GetFriendName(otherUID), GetFriendBadge(otherUID), otherUID, _GetGUID());
            _ChangeItemState(data, MessageState.Init);
            _ChangeItemState(data, MessageState.Done);
        }
        public void SendTextMessage(long otherUID, string content)
        {
            TextData data = new TextData();
            data.content = content;
            // An outgoing message stays at Init until _SendTextMessage moves it to Sending and the
            // server reply settles it.
            _InitItemData(data, MessageType.MyTEXT, GetFriendName(otherUID), GetFriendBadge(otherUID), otherUID, _GetGUID());
            _ChangeItemState(data, MessageState.Init);
            _SendTextMessage(data);
        }
        public void NewVoiceMessageComming(long otherUID, string gvoiceID)
        {
        }
        public void SendVoiceMessage(long otherUID, string otherName, string UID)
        {
        }
        public void DeleteRecord(long playerUID)
        {
            // Matches are collected first and removed afterwards, because a Dictionary cannot be
            // changed while it is being enumerated.
            List<Data> del = new List<Data>();
            foreach (KeyValuePair<string, Data> pair in _allMessageData)
            {
                if (pair.Value.otherUID == playerUID)
                {
                    del.Add(pair.Value);
                }
            }
            foreach (Data item in del)
            {
                _allMessageData.Remove(item.UID);
                if (item.isVoice)
                {
                    // A voice UID is only queued here; its file is deleted at the next
                    // _CleanExpriedMessage, which Save runs.
                    _invalidFile.Add(item.UID);
                }
            }
        }
        string GetFriendName(long player_id)
        {
            string name = string.Empty;
            // This is a linear search of the friend list; an unknown player yields an empty name.
            foreach (var friend in util.SingletonObject<Game>.instance.dataObject.Friends)
            {
                if (friend.player_id == player_id)
                {
                    name = friend.name;
                    break;
                }
            }
            return name;
        }
        string GetFriendBadge(long player_id)
        {
            string icon = string.Empty;
            foreach (var friend in util.SingletonObject<Game>.instance.dataObject.Friends)
            {
                if (friend.player_id == player_id)
                {
                    int avatarId = friend.avatar;
                    print("avatarId:"+avatarId);
                    // The friend's avatar id indexes the Medal config to find the icon name; an
                    // unknown player yields an empty icon.
                    icon = util.SingletonObject<Game>.instance.configObject.Medal[avatarId].Icon;
                    break;
                }
            }
            return icon;
        }

        /// <summary>
        /// save message to file
        /// when any messsage expried, it and it's file will be deleted.
        /// file name is save by UID.
        /// </summary>
        public void Save()
        {
            // Trimming runs before serializing, so the written file holds at most
            // cacheMessageSizePerPlayer messages per friend.
            _CleanExpriedMessage();
            SaveSturct save = new SaveSturct();
            save.textData = new List<TextData>();
            save.voiceData = new List<VoiceData>();
            save.sequence = _currentSequence;
            // Messages are split by type into the two typed lists; a message that is neither text
            // nor voice is not saved.
            foreach (KeyValuePair<string, Data> pair in _allMessageData)
            {
                if (pair.Value.isVoice)
                {
                    save.voiceData.Add(pair.Value as VoiceData);
                }
                else if (pair.Value.isText)
                {
                    save.textData.Add(pair.Value as TextData);
                }
            }
            try
            {
                string str = JsonConvert.SerializeObject(save);
                // FileMode.Create truncates any earlier save before the write.
                using (FileStream file = new FileStream(GetPath(saveFileName), FileMode.Create))
                {
                    using (StreamWriter writer = new StreamWriter(file))
                    {
                        writer.Write(str);
                        writer.Close();
                    }
                    file.Close();
                }
            }
            catch (Exception)
            {
                // On any failure the partly written file is deleted, so the next Load finds no
                // file instead of broken JSON.
                if (File.Exists(GetPath(saveFileName)))
                    File.Delete(GetPath(saveFileName));
                return;
            }
        }
         
        void _CleanExpriedMessage()
        {
            // Groups all messages by friend UID so that each friend's history is capped
            // separately.
            Dictionary<long, List<Data>> savemessage = new Dictionary<long, List<Data>>();
            foreach(var i in _allMessageData)
            {
                if (savemessage.ContainsKey(i.Value.otherUID))
                {
                    savemessage[i.Value.otherUID].Add(i.Value);
                }
                else
                {
                    List<Data> list = new List<Data>();
                    list.Add(i.Value);
                    savemessage[i.Value.otherUID] = list;
                }
            }

            foreach (var i in savemessage)
            {
                if (i.Value.Count > cacheMessageSizePerPlayer)
                {
                    // An ascending sort puts the oldest messages first, so GetRange(0, Count -
                    // cap) picks exactly the surplus. For example, with 25 messages and a cap of
                    // 20, the five lowest sequences are removed.
                    i.Value.Sort((Data s, Data t) => s.sequence - t.sequence);//排序
                    List<Data> others = i.Value.GetRange(0,i.Value.Count - cacheMessageSizePerPlayer);
                    foreach (var j in others)
                    {
                        _allMessageData.Remove(j.UID);
                        if (j.isVoice)
                            _invalidFile.Add(j.UID);
                    }
                }
            }

            // IOException from a delete is ignored so that one locked file does not stop the rest
            // of the cleanup.
            foreach (string file in _invalidFile)
            {
                try
                {
                    File.Delete(GetPath(file));
                }
                catch (System.IO.IOException)
                {
                }
            }
        }
        /// <summary>
        /// Reads the save file into the store and restores the sequence counter; a missing file
        /// leaves both untouched.
        /// </summary>
        public void Load()
        {
            SaveSturct save = null;
            try
            {
                using (FileStream file = new FileStream(GetPath(saveFileName), FileMode.Open))
                {
                    using (StreamReader stream = new StreamReader(file))
                    {
                        string str = stream.ReadToEnd();
                        save = JsonConvert.DeserializeObject<SaveSturct>(str);
                        stream.Close();
                    }
                    file.Close();
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            catch (Exception)
            {
                // Any other read or parse failure deletes the file, so the broken save is not read
                // again.
                if (File.Exists(GetPath(saveFileName)))
                    File.Delete(GetPath(saveFileName));
                return;
            }
            if (save != null)
            {
                if (save.textData != null)
                {
                    foreach (var text in save.textData)
                    {
                        // Add is used rather than the indexer, so a UID already present throws;
                        // Start catches and logs that.
                        _allMessageData.Add(text.UID, text);
                    }
                }
                if (save.voiceData != null)
                {
                    foreach (var voice in save.voiceData)
                    {
                        _allMessageData.Add(voice.UID, voice);
                    }
                }
                // Restoring the counter keeps new messages numbered after the loaded ones.
                _currentSequence = save.sequence;
            }
        }
        public void CleanMessageRecord()
        {
            // Deletes the save file and every stored voice file. File errors are swallowed so that
            // the in-memory reset below always runs. Items already shown on screen are not
            // touched.
            try
            {
                if (File.Exists(GetPath(saveFileName)))
                    File.Delete(GetPath(saveFileName));

                foreach (KeyValuePair<string, Data> pair in _allMessageData)
                {
                    if (pair.Value.isVoice)
                    {
                        if (File.Exists(GetPath(pair.Value.UID)))
                            File.Delete(GetPath(pair.Value.UID));
                    }
                }
            }
            catch (System.Exception)
            {

            }
            _currentSequence = 1;
            _allMessageData.Clear();
        }
        string _GetGUID()
        {
            return Guid.NewGuid().ToString();
        }

        string _Path2UID(string path)
        {
            // Voice file paths end in UID + ".dat", so the name without its extension is the UID;
            // for example, ".../abc.dat" gives "abc".
            return System.IO.Path.GetFileNameWithoutExtension(path);
        }

        void _InitItemData(Data itemData, MessageType msgType, string otherName, string otherBadge, long otherUID, string UID)
        {
            itemData.msgType = msgType;
            itemData.otherName = otherName;
            itemData.otherUID = otherUID;
            // The state starts at Invalid, so a message becomes live only through _ChangeItemState
            // with Init.
            itemData.state = MessageState.Invalid;
            itemData.UID = UID;
            // This is a post-increment: with the counter at 1, the message gets 1 and the next
            // message gets 2.
            itemData.sequence = _currentSequence++;
            itemData.otherBadge = otherBadge;
        }
        void _TryNotifyTranslatComplete(Data item)
        {
            // Only finished voice messages with the shown friend are forwarded to their item.
            if(!item.isVoice || !item.isDone || !_NeedNotifiy(item))
            {
                return;
            }
            MessageItem showItem = _currentShowMessage.Find((MessageItem show) => show.UID == item.UID);
            if(null != showItem)
            {
                VoiceMessageItem voiceStateItem = showItem as VoiceMessageItem;
                voiceStateItem.OnTranslatComplete();
            }
        }
        void _TryNotifyPlayFinished(Data item)
        {
            // Play-finished notices go only to voice messages with the shown friend.
            if (!item.isVoice || !_NeedNotifiy(item))
            {
                return;
            }
            MessageItem showItem = _currentShowMessage.Find((MessageItem show) => show.UID == item.UID);
            if (null != showItem)
            {
                VoiceMessageItem voiceStateItem = showItem as VoiceMessageItem;
                voiceStateItem.OnPlayVoiceFinished();
            }
        }
        void _ChangeItemState(Data itemData, MessageState toState)
        {
			// Only Init stores the message; the other states update the item only when it is on
			// screen.
			switch(toState)
            {
                case MessageState.Init:
                    Logger.OnLog(Logger.LogLevel.INFO, "[ChatMessage._ChangeItemState] new message.");
                    itemData.state = toState;
                    // Add throws if the UID is already stored, so each message must pass through
                    // Init exactly once.
                    _allMessageData.Add(itemData.UID, itemData);
                    if (_NeedNotifiy(itemData))
                    {
                        Logger.OnLog(Logger.LogLevel.INFO, "[ChatMessage._ChangeItemState] need notify.");
                        // new content
                        _ShowMessageItem(itemData);
                    }
                    break;
                case MessageState.Sending:
                case MessageState.Error:
                case MessageState.Done:
                    itemData.state = toState;
                    if (_NeedNotifiy(itemData))
                    {
                        // Items are matched by UID. A message with the shown friend that has no
                        // item logs a warning instead of failing.
                        MessageItem item = _currentShowMessage.Find((MessageItem i) => i.UID == itemData.UID);
                        if (null != item)
                        {
                            item.OnState(toState);
                        }
                        else
                        {
                            Logger.OnLog(Logger.LogLevel.WARRING, "[ChatMessage._ChangeItemState] can not find showing item " + itemData.UID);
                        }
                    }
                    break;
                default:
                    Logger.OnLog(Logger.LogLevel.ERROR, "[ChatMessage._ChangeItemState] unsupport state " + toState);
                    break;
            }
        }

        bool _NeedNotifiy(Data itemData)
        {
            // A message belongs on screen exactly when its other party is the friend whose panel
            // is open.
            if(itemData.otherUID == _currentShowPlayerUID)
            {
                return true;
            }
            return false;
        }

        void _SendTextMessage(TextData data)
        {
            // The state moves to Sending before the request goes out, so the item shows the
            // sending icon while it waits. The lambda captures data so that the reply updates this
            // same message.
            _ChangeItemState(data, MessageState.Sending);
            var request = new slg_message.friend_chat_request();
            request.msg = data.content;
            request.player_id = data.otherUID;
            util.SingletonObject<Game>.instance.netObject.Request<slg_message.friend_chat_response>(
                "Friend.Chat",
                request,
                new util.functional<ProtoBuf.IExtensible>((ProtoBuf.IExtensible obj) =>
                {
                    _SendTextMessageResponse(obj, data);
                }),
                false);
        }
        void _SendTextMessageResponse(ProtoBuf.IExtensible obj, TextData data)
        {
            var response = obj as slg_message.friend_chat_response;
            // Any error code other than success marks the message Error; the message stays stored
            // in either case.
            if(net.NetService.CheckSuccess(response.err_code))
            {
                _ChangeItemState(data, MessageState.Done);
            }
            else
            {
                _ChangeItemState(data, MessageState.Error);
            }
        }
    };
}
