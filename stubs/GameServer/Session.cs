// Stand-in for one client connection on the game server: sends the 8 key bytes, reads framed
// net_proto REQUEST/NOTIFY, answers a REQUEST with a RESPONSE (same reqID and command), sends PUSHes.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using common;
using ProtoBuf;

namespace GameServer
{
    partial class Session
    {
        // command -> handler; a handler returns the RESPONSE message, or null for a NOTIFY.
        static readonly Dictionary<string, Func<Session, byte[], IExtensible>> Handlers = new Dictionary<string, Func<Session, byte[], IExtensible>>();

        static void On<T>(string command, Func<Session, T, IExtensible> handler)
        {
            Handlers[command] = (session, msg) => handler(session, Wire.FromBytes<T>(msg));
        }

        readonly Host _host;
        readonly TcpClient _client;
        readonly NetworkStream _stream;
        readonly DES _des = Wire.CreateDes();
        player_info _player;

        Store store
        {
            get { return _host.store; }
        }

        public Session(Host host, TcpClient client)
        {
            _host = host;
            _client = client;
            _stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                // NetService._ReadKey reads these 8 bytes and discards them.
                _stream.Write(Encoding.ASCII.GetBytes(Wire.DesKey));
                while (true)
                {
                    net_proto proto = Wire.ReadFrame(_stream, _des);
                    Func<Session, byte[], IExtensible> handler;
                    if (!Handlers.TryGetValue(proto.command, out handler))
                    {
                        Console.WriteLine("GameServer: no handler for " + proto.command);
                        continue;
                    }
                    lock (_host.sync)
                    {
                        IExtensible answer = handler(this, proto.msg);
                        if (proto.ptype == net_proto.proto_type.REQUEST)
                        {
                            Send(net_proto.proto_type.RESPONSE, proto.command, proto.reqID, answer);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is System.IO.IOException))
                {
                    Console.WriteLine("GameServer: " + e.Message);
                }
            }
            lock (_host.sync)
            {
                _host.sessions.Remove(this);
                if (_player != null)
                {
                    _player.logout_time = Now;
                    PushStatus(slg_message.friend_online_status.OFFLINE_STATUS);
                }
            }
            Close();
        }

        public void Close()
        {
            _client.Close();
        }

        void Send(net_proto.proto_type ptype, string command, int reqID, IExtensible msg)
        {
            net_proto proto = new net_proto();
            proto.ptype = ptype;
            proto.version = 100;
            proto.command = command;
            proto.reqID = reqID;
            proto.msg = Wire.ToBytes(msg);
            try
            {
                _stream.Write(Wire.Frame(proto, _des));
            }
            catch (Exception)
            {
            }
        }

        void Push(string command, IExtensible msg)
        {
            Send(net_proto.proto_type.PUSH, command, 0, msg);
        }

        // Sends a push to the session where this player is logged in, if any.
        void PushTo(long playerId, string command, IExtensible msg)
        {
            foreach (Session session in _host.sessions)
            {
                if (session._player != null && session._player.uid == playerId)
                {
                    session.Push(command, msg);
                }
            }
        }

        bool Online(long playerId)
        {
            return _host.sessions.Exists(s => s._player != null && s._player.uid == playerId);
        }

        static long Now
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        static error_code Code(bool success)
        {
            error_code code = new error_code();
            code.err_code = success ? error_code.code.SUCCESS : error_code.code.FAILED;
            return code;
        }
    }
}
