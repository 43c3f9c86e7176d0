/*
 * Runs a client connection to a game server over TCP and hands every incoming message to handlers
 * on Unity's main thread. Connect first asks an HTTP selector for the real host and port, opens
 * the socket, consumes an 8-byte greeting and then builds DES ciphers from desKey. Every frame in
 * both directions is a 4-byte big-endian length followed by a DES-encrypted protobuf net_proto.
 * Socket callbacks never call user code directly: received messages, state changes and errors are
 * queued in _msgQueue and dispatched one per frame by Update. Requests are matched to replies by
 * reqID, and server pushes are matched to handlers by command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.IO;

using common;
using util;
using ProtoBuf;
using UnityEngine;
using Object = UnityEngine.Object;

namespace net
{
   

    public class NetService : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Progress record for one asynchronous read or send; CurSize counts bytes already moved
        /// into or out of buffer, and the operation is complete when it reaches wantSize.
        /// </summary>
        private class StateData
        {
            public int wantSize;
            public int CurSize;
            public Buffer buffer;
            /// <summary>
            /// Called once the whole read finishes; sends leave it null.
            /// </summary>
            public functional finished;

            public int LeftSize()
            {
                return wantSize - CurSize;
            }

            public bool Full()
            {
                return CurSize == wantSize;
            }
        }

        /// <summary>
        /// Holds only the bytes of the current read phase (length prefix or frame body) and is
        /// reset between phases.
        /// </summary>
        private Buffer _readBuffer = new Buffer(256);
        /// <summary>
        /// Scratch buffer shared by Request/Notify (payload) and _SendProto (envelope); each user
        /// resets it before the next one writes.
        /// </summary>
        private Buffer _encodeBuffer = new Buffer(256);
        /// <summary>
        /// Receives the decrypted plaintext of one frame before it is deserialized.
        /// </summary>
        private Buffer _decodeBuffer = new Buffer(256);

        /// <summary>
        /// Pending replies keyed by reqID; an entry is removed once its response has been handled.
        /// </summary>
        private Dictionary<int, HandleData> _responseMap = new Dictionary<int, HandleData>();

        private string _lastSyncCommand = string.Empty;
        /// <summary>
        /// reqID of the outstanding non-multi request, or 0 when none is pending; while non-zero,
        /// further non-multi requests are refused.
        /// </summary>
        private int _lastSyncRequest = 0;

        /// <summary>
        /// Handlers for server-initiated messages keyed by command; unlike responses they stay
        /// registered until UnRegister.
        /// </summary>
        private Dictionary<string, HandleData> _pushMap = new Dictionary<string, HandleData>();


        /// <summary>
        /// Written from socket callback threads and drained on the main thread, which is why a
        /// concurrent queue is used.
        /// </summary>
        private ConcurrentQueue<net_proto> _msgQueue;
        private netState _currentState;

        private Socket _socket;

        private int _currentReqID;

        private DESCryptoServiceProvider _des = new DESCryptoServiceProvider();
        public float timeOutSeconds = 60;

        private ICryptoTransform _Encryptor, _Decryptor;

        /// <summary>
        /// ip and port address the HTTP selector, not the TCP server; the server endpoint comes
        /// from the selector's reply.
        /// </summary>
        public String ip;
        public short port;

        /// <summary>
        /// Both events start with an empty delegate, so Update can invoke them with no subscribers
        /// without a null check.
        /// </summary>
        private event functional<string> _onError = (string a) =>{};
        private event functional _onDisconnected = () => {};

        /// <summary>
        /// Stamped on every outgoing request and notify.
        /// </summary>
        public int netVersion = 100;
        public string desKey = "Original";

        private bool _ready;
        public netState currentState
        {
            get
            {
                return _currentState;
            }
        }

        
        public event functional<string> onError
        {
            add { _onError += value; }
            remove { _onError -= value; }
        }

        public event functional onDisconnected
        {
            add { _onDisconnected += value; }
            remove { _onDisconnected -= value; }
        }

        public ConcurrentQueue<net_proto> msgQueue
        {
            get
            {
                return _msgQueue;
            }
        }

        public Socket socket
        {
            get
            {
                return _socket;
            }
        }

        public bool valid
        {
            get
            {
                // State only becomes CONNECTED when Update handles a CONNECTED message, so a
                // socket that is open but not yet acknowledged there is still invalid.
                return _socket != null && _socket.Connected && _currentState == netState.CONNECTED;
            }
        }

        void Awake()
        {
            _msgQueue = new ConcurrentQueue<net_proto>();
            _currentState = netState.INVALID;
            // Mode is set here while key and IV are set only after the greeting is read in
            // _ReadKeyCompleted.
            _des.Mode = CipherMode.ECB;
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Only one queued message is handled per frame, so a burst of N messages takes N
            // frames to drain.
            if ( !Application.isPlaying )
            {
                return;
            }
            net_proto msgData = null;
            if (_msgQueue.TryDequeue(out msgData))
            {
                switch (msgData.ptype)
                {
                    case net_proto.proto_type.RESPONSE:
                        _HandleResponse(msgData);
                        break;
                    case net_proto.proto_type.PUSH:
                        _HandlePush(msgData);
                        break;
                    case net_proto.proto_type.CONNECTED:
                        Debug.Log("[NetService.Update] connect success. ");
                        _currentState = netState.CONNECTED;
                        break;
                    case net_proto.proto_type.DISCONNECTED:
                        Debug.Log("[NetService.Update] connection disconnected.");
                        // DISCONNECTED messages come from Close, which queues one only while
                        // connected; handling it here raises onDisconnected on the main thread.
                        _currentState = netState.INVALID;
                        _onDisconnected();
                        break;
                    case net_proto.proto_type.ERRROR:
                        // showInfo is set only when a caller of _PushError passes user-facing
                        // text; errorInfo always goes to the log and onError.
                        if (!String.IsNullOrEmpty(msgData.showInfo))
                        {
                            View.PromptInfoPage.instance.ShowPromptInfo(msgData.showInfo, Color.red, 2f);
                        }
                        Debug.Log(msgData.errorInfo);
                        _onError(msgData.errorInfo);
                        break;
                    case net_proto.proto_type.HEARTBEAT:
                        break;
                }
            }
        }

        void OnDestroy() 
        {
            Close();
        }

        public static bool CheckSuccess(error_code code)
        {
            return code.err_code == error_code.code.SUCCESS;
        }

        public void OnChangeIp()
        {
            // Reads the value of the popup list that is currently raising its change callback, so
            // it only makes sense as that callback.
            ip = UIPopupList.current.value;
        }

        public void Reset()
        {
            // Clears buffered data and pending replies, and clears _lastSyncRequest so the next
            // non-multi request is accepted, before closing the socket.
            _readBuffer.Reset();
            _encodeBuffer.Reset();
            _decodeBuffer.Reset();
            _responseMap.Clear();
            _lastSyncRequest = 0;
            Close();
        }

        public void Close()
        {
            // Queued only when the connection had reached CONNECTED, so closing a half-open or
            // already closed service raises no onDisconnected.
            if ( _currentState == netState.CONNECTED && _socket != null)
            {
                net_proto data = new net_proto();
                data.ptype = net_proto.proto_type.DISCONNECTED;
                data.version = 0;
                _msgQueue.Enqueue(data);
            }
            _currentState = netState.INVALID;
            if(_socket != null)
            {
                // Shutdown failures are ignored, and the finally block closes the socket
                // regardless, so Close can be called repeatedly and from error paths.
                try
                {
                    if ( _socket.Connected)
                    {
                        _socket.Shutdown(SocketShutdown.Both);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    _socket.Close();
                }
            }
            _socket = null;
        }

        public IEnumerator Connect()
        {
            // Only an INVALID service may connect; a connection already in progress or established
            // reports an error and ends the coroutine.
            if (_currentState != netState.INVALID)
            {
                if (_currentState == netState.CONNECTING)
                {
                    _PushError("[NetService.Connect] alread connected.");
                }
                else
                {
                    _PushError("[NetService.Connect] connectting now.");
                }
                yield break;
            }

            if (String.IsNullOrEmpty(ip))
            {
                _PushError("[NetService.Connect] connect ip is null");
                yield break;
            }
			WWW www = new WWW("http://" + ip + ":" + port + "/" + "ip_selector");
			yield return www;
		
			if (!String.IsNullOrEmpty(www.error))
			{
				_PushError("[NetService.Connect] get ip failed." + www.error);
				yield break;
			}
			Debug.Log (www.text);
			string proxyIP = String.Empty;
			short proxyPort = 0;
			try
			{
				String[] proxyIPPort = www.text.Split(':');
				if (proxyIPPort.Length != 2)
				{
					throw new Exception("[NetService.Connect] parase ip failed.");
				}
				proxyIP = proxyIPPort[0];
				// Int16.Parse throws for ports above 32767, and that is reported as the same parse
				// failure as a malformed reply.
				proxyPort = Int16.Parse(proxyIPPort[1]);
			}
			catch (Exception)
			{
				_PushError("[NetService.Connect] parase ip failed. ");
				yield break;
			}
			IPAddress address;
			// On iPhone the host goes through IOSAddrInfo and exactly one resolved address is
			// required; elsewhere proxyIP must already be a literal IP address.
			if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				AddressFamily family;
				IPAddress[] addrList = IOSAddrInfo.ResolveIOSAddress(proxyIP, out family);
				if (addrList.Length == 1)
				{
					address = addrList[0];
				}
				else
				{
					_PushError("[NetService.Connect] resolve ipv6 failed.", "connect failed.");
					yield break;
				}
			}
			else
			{
				address = IPAddress.Parse(proxyIP);
			}
			Debug.Log("[NetService.Connect] connect to  " + proxyIP + " - " + address + " - " + address.AddressFamily);
			yield return _DoConnect(new IPEndPoint(address, proxyPort));
        }

        public void Request<DataType>(string command, IExtensible data, functional<IExtensible> handle,
            bool need_multi = false)
            where DataType : IExtensible
        {
            // Calls made before the key exchange finished, or on a dead connection, are dropped
            // with only a log line and the handler is never called.
            if (!valid || !_ready)
            {
                Debug.Log("[NetService.Request] service not ready ");
                return;
            }

            // need_multi lets a request bypass the one-at-a-time rule and also keeps it from
            // blocking later requests.
            if (!need_multi && _lastSyncRequest != 0)
            {
                Debug.Log("[NetService.Request] Cann't send message right now. last command " + _lastSyncCommand);
                return;
            }
            net_proto netProto = new net_proto();
            netProto.command = command;
            netProto.version = netVersion;
            netProto.ptype = net_proto.proto_type.REQUEST;
            // reqIDs count up from 1 per service, so 0 is free to mean "no pending request" in
            // _lastSyncRequest.
            netProto.reqID = _currentReqID = _currentReqID + 1;

            // The payload is serialized and copied out first, and the buffer reset, because
            // _SendProto reuses _encodeBuffer for the envelope.
            ProtoSerializer.SerializeTo(_encodeBuffer, data);
            netProto.msg = this._encodeBuffer.CopyOne();
            _encodeBuffer.Reset();

            // The handler is registered before sending, so a reply can never arrive before its
            // entry exists.
            _responseMap.Add(netProto.reqID, new HandleData()
            {
                ptype = typeof(DataType),
                handle = handle
            });
            _SendProto(netProto);
            if (!need_multi)
            {
                _lastSyncRequest = netProto.reqID;
                _lastSyncCommand = netProto.command;
            }
        }

        public void Notify(string command, IExtensible data)
        {
            if (!valid || !_ready)
            {
                return;
            }

            // Notify carries no reqID and adds nothing to _responseMap, so no reply is expected or
            // matched.
            net_proto netProto = new net_proto();
            netProto.command = command;
            netProto.version = netVersion;
            netProto.ptype = net_proto.proto_type.NOTIFY;

            ProtoSerializer.SerializeTo(_encodeBuffer, data);
            netProto.msg = _encodeBuffer.CopyOne();
            _encodeBuffer.Reset();
            _SendProto(netProto);
        }

        public void Register<DataType>(string command, functional<IExtensible> handle) where DataType : IExtensible
        {

            // A second registration for the same command is rejected and the first handler stays
            // in place.
            if (_pushMap.ContainsKey(command))
            {
                Debug.LogError("[NetService.Register] command " + command + " already registered. ");
                return;
            }

            _pushMap.Add(command, new HandleData()
            {
                ptype = typeof(DataType),
                handle = handle
            });
        }

        public bool UnRegister(string command)
        {
            // Returns false when nothing was registered under command.
            return _pushMap.Remove(command);
        }

        void _ReadKey()
        {
            // Consumes the first 8 bytes the server sends after connecting; the cipher key itself
            // is built from desKey, not from these bytes.
            _ReadFull(8, _ReadKeyCompleted);
        }

        void _ReadKeyCompleted()
        {
            // DES accepts only 8-byte keys, so desKey must encode to exactly 8 ASCII bytes or
            // setting Key throws; the same bytes also serve as IV.
            var key = System.Text.Encoding.ASCII.GetBytes( desKey );
            _des.Key = key;
            _des.IV = key;
            _Encryptor = _des.CreateEncryptor();
            _Decryptor = _des.CreateDecryptor();

            _readBuffer.Reset();
            // _ready is set only after the ciphers exist, which is what Request, Notify and
            // _DoConnect wait for; the read loop starts from here.
            _ready = true;
            _ReadProto();
        }

        void _ReadProto()
        {
            if (!valid)
            {
                return;
            }
            // First phase of every frame: read the 4-byte length prefix.
            _ReadFull(4, _ReadLeghtCompleted);
        }

        void _ReadLeghtCompleted()
        {
            if (!valid)
            {
                return;
            }
            BinaryReader reader = new BinaryReader(_readBuffer);
            // The prefix is big-endian; bytes 00 00 00 10 become 16, the number of encrypted body
            // bytes to read next.
            Int32 dataLength = IPAddress.NetworkToHostOrder(reader.ReadInt32());
            _readBuffer.Reset();
            _ReadFull(dataLength, _ReadDataCompleted);
        }

        void _ReadDataCompleted()
        {
            if (!valid)
            {
                return;
            }
            try
            {
                // Decrypting in Write mode pushes the ciphertext through and FlushFinalBlock
                // strips the padding, leaving the plaintext in _decodeBuffer.
                using ( CryptoStream stream = new CryptoStream(_decodeBuffer, _Decryptor, CryptoStreamMode.Write))
                {
                    stream.Write(_readBuffer.GetBuffer(), 0, (int)_readBuffer.Length);
                    stream.FlushFinalBlock();
                    stream.Close();
                }

                if (_decodeBuffer.Length > 0)
                {
                    _decodeBuffer.Seek(0, SeekOrigin.Begin);
                    object tmp = ProtoSerializer.Deserialize(_decodeBuffer, typeof (net_proto));
                    _msgQueue.Enqueue(tmp as net_proto);
                }
                else
                {
                    throw new Exception("_decodeBuffer length is 0");
                }
            }
            catch (Exception e)
            {
                // A bad frame is reported but does not end the loop: both buffers are cleared and
                // the next length prefix is read.
                _PushError("[NetService._ReadDataCompleted] " + e.Message);
            }
            _readBuffer.Reset();
            _decodeBuffer.Reset();
            _ReadProto();
        }

        /// <summary>
        /// Starts a receive of exactly wantSize bytes into _readBuffer and calls finished once all
        /// have arrived; each call handles one phase of the read loop.
        /// </summary>
        void _ReadFull(int wantSize, functional finished)
        {
            if (!valid)
            {
                return;
            }
            StateData sData = new StateData()
            {
                buffer = _readBuffer,
                CurSize = 0,
                wantSize = wantSize,
                finished = finished
            };

            sData.buffer.Prepare(wantSize);

            // With wantSize 0 the state is already full, so no receive is posted and finished is
            // never called, which ends the read chain.
            if (!sData.Full())
            {
                try
                {
                    // Receives always land in _readBuffer's backing array at offset CurSize, so
                    // partial reads accumulate in order.
                    _socket.BeginReceive(sData.buffer.GetBuffer(), sData.CurSize, sData.LeftSize(),
                                         SocketFlags.None, _ReadCompleted, sData);
                }
                catch (Exception e)
                {
                    _PushError("[NetService._ReadFull] read failed.");
                    HandleError(e);
                }
            }
        }

        void _ReadCompleted(IAsyncResult res)
        {
            if (!valid)
            {
                return;
            }
            try
            {
                StateData sData = res.AsyncState as StateData;
                int recvSize = _socket.EndReceive(res);
                // EndReceive returning 0 means the peer closed the connection, so it is treated as
                // an error and the socket is closed.
                if (recvSize > 0)
                {
                    sData.CurSize += recvSize;
                    if (!sData.Full())
                    {
                        // A short read posts another receive for the remaining bytes; finished
                        // runs only when the full count has arrived.
                        _socket.BeginReceive(sData.buffer.GetBuffer(), sData.CurSize, sData.LeftSize(),
                                             SocketFlags.None, _ReadCompleted, sData);
                    }
                    else
                    {
                        sData.buffer.Commit(sData.wantSize);
                        if (sData.finished != null)
                        {
                            // finished runs on the socket callback thread and starts the next
                            // phase, so the read loop chains itself without the main thread.
                            sData.finished();
                        }
                    }
                }
                else
                {
                    _PushError("[NetService._ReadCompleted] closed by server", " closed by server. ");
                    HandleError(new Exception("closed by server."));
                }
            }
            catch (Exception e)
            {
                _PushError("[NetService._ReadCompleted] read failed.");
                HandleError(e);
            }
        }
        void _SendProto(net_proto netProto)
        {
            if (!valid)
            {
                return;
            }

            ProtoSerializer.SerializeTo(_encodeBuffer, netProto);
            Buffer sendBuffer = new Buffer(256);
            BinaryWriter binaryWriter = new BinaryWriter(sendBuffer);
            //填入消息大小
            binaryWriter.Write(0);
            long lastPos = sendBuffer.Position;
            // DESCryptoServiceProvider pads with PKCS7 by default, so a 10-byte envelope encrypts
            // to 16 bytes and the frame is 20 bytes long.
            using (CryptoStream stream = new CryptoStream(sendBuffer, _Encryptor, CryptoStreamMode.Write))
            {
                stream.Write(_encodeBuffer.GetBuffer(), 0, (int)_encodeBuffer.Length);
                stream.FlushFinalBlock();
                stream.Close();
            }

            long tmp = sendBuffer.Position;
            sendBuffer.Seek(0, SeekOrigin.Begin);
            // Rewinds and overwrites the placeholder with the ciphertext length, big-endian; in
            // the example above the prefix becomes 16.
            binaryWriter.Write(IPAddress.HostToNetworkOrder(Convert.ToInt32(tmp - lastPos)));
            _encodeBuffer.Reset();

            // Each send gets its own buffer, so overlapping sends never share memory; finished
            // stays null since nothing waits for the send.
            StateData sData = new StateData()
            {
                buffer = sendBuffer,
                CurSize = 0,
                wantSize = (int)sendBuffer.Length
            };

            if (!sData.Full())
            {
                try
                {
                    _socket.BeginSend(sendBuffer.GetBuffer(), 0, (int)sendBuffer.Length,
                                      SocketFlags.None, _OnSendCompleted, sData);
                }
                catch (Exception e)
                {
                    _PushError("[NetService._SendProto] send failed.");
                    HandleError(e);
                }
            }
        }

        void _OnSendCompleted(IAsyncResult res)
        {
            if (!valid)
            {
                return;
            }
            try
            {
                StateData sData = res.AsyncState as StateData;
                int sendSize = _socket.EndSend(res);
                sData.CurSize += sendSize;
                // A partial send resumes from CurSize until every byte of the frame has gone out.
                if (!sData.Full())
                {
                    _socket.BeginSend(sData.buffer.GetBuffer(), sData.CurSize, sData.LeftSize(),
                                      SocketFlags.None, _OnSendCompleted, sData);
                }
            }
            catch (Exception e)
            {
                _PushError("[NetService._OnSendComplete] write failed.");
                HandleError(e);
            }
        }

        /// <summary>
        /// Creates the socket, starts NetConnectAsyncOpt, then waits frame by frame until the state
        /// leaves CONNECTING; only a CONNECTED result goes on to the greeting read.
        /// </summary>
        IEnumerator _DoConnect(IPEndPoint endPoint)
        {
            NetAsyncOpt asyncOpt = null;
            try
            {
                _socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _currentState = netState.CONNECTING;
                
                asyncOpt = new NetConnectAsyncOpt(this, endPoint); 
            }
            catch (Exception e)
            {
                _PushError("[NetService._DoConnect]", "connect failed.");
                HandleError(e);
                yield break;
            }
            if (asyncOpt != null)
            {
                yield return asyncOpt;
                while (_currentState == netState.CONNECTING)
                {
                    yield return 0;
                }
                if (_currentState == netState.CONNECTED)
                {
                    _ReadKey();
                    // Returns only after the key exchange, so a caller that waits on Connect can
                    // send requests as soon as it resumes.
                    while (!_ready)
                    {
                        yield return 0;
                    }
                }
            }
        }

        void _HandleResponse(net_proto data)
        {
            try
            {
                HandleData cbData = null;
                if (_responseMap.TryGetValue(data.reqID, out cbData))
                {
                    // Clearing the sync marker before the handler runs lets the handler issue the
                    // next non-multi request.
                    if (_lastSyncRequest == data.reqID)
                    {
                        _lastSyncRequest = 0;
                    }

                    MemoryStream tmpStream = new MemoryStream(data.msg);
                    // The reply body is decoded as the DataType given to Request, looked up by
                    // reqID.
                    var tmp = ProtoSerializer.Deserialize(tmpStream, cbData.ptype);
                    if (tmp != null)
                    {
                        cbData.handle(tmp as IExtensible);
                    }
                    else
                    {
                        Debug.Log("[NetService._HandleResponse] ProtoSerializer.Deserialize failed.");
                    }

                    _responseMap.Remove(data.reqID);
                }
                else
                {
                    Debug.Log("[NetService._HandleResponse] response " + data.reqID + " not found ");
                }
            }
            catch (Exception e)
            {
                _PushError("[NetService._HandleResponse] " + e.Message);
            }
        }

        void _HandlePush(net_proto data)
        {
            try
            {
                HandleData cbData = null;
                // Pushes are routed by command name and the handler stays registered afterward.
                if (_pushMap.TryGetValue(data.command, out cbData))
                {
                    MemoryStream tmpStream = new MemoryStream(data.msg);
                    var tmp = ProtoSerializer.Deserialize(tmpStream, cbData.ptype);


                    if (tmp != null)
                    {
                        cbData.handle(tmp as IExtensible);
                    }
                    else
                    {
                        Debug.Log("[NetService._HandlePush] ProtoSerializer.Deserialize failed.");
                    }
                }
                else
                {
                    Debug.Log("[NetService._HandlePush] push " + data.command + " not found ");
                }
            }
            catch (Exception e)
            {
                _PushError("[NetService._HandlePush] " + e.Message);
            }

        }

        /// <summary>
        /// Errors from any thread go through the queue, so onError and the prompt always run on the
        /// main thread in Update.
        /// </summary>
        void _PushError(string errorInfo, string showinfo = null)
        {
            net_proto errorMsg = new net_proto();
            errorMsg.ptype = net_proto.proto_type.ERRROR;
            errorMsg.version = 0;
            errorMsg.showInfo = showinfo;
            errorMsg.errorInfo = errorInfo;
            _msgQueue.Enqueue(errorMsg);
        }

        /// <summary>
        /// Every socket failure closes the connection; the exception itself is not inspected.
        /// </summary>
        public void HandleError(Exception e)
        {
            Close();
        }

    }
}
