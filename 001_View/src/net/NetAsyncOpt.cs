using System;
using System.Collections;
using System.Net;
using common;

namespace net
{
    /// <summary>
    /// Yieldable socket operation: a coroutine waits on it until the socket callback marks it done.
    /// </summary>
    public class NetAsyncOpt : IEnumerator
    {
        protected volatile bool _isDone;

        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            return !_isDone;
        }

        public void Reset()
        {
        }

        public bool IsDone()
        {
            return _isDone;
        }
    }

    /// <summary>
    /// Connects the service's socket. Success is queued as a CONNECTED message for the service's
    /// Update; failure queues an error and closes the service.
    /// </summary>
    public class NetConnectAsyncOpt : NetAsyncOpt
    {
        private NetService _service;

        public NetConnectAsyncOpt(NetService service, IPEndPoint endPoint)
        {
            _service = service;
            _service.socket.BeginConnect(endPoint, _OnConnected, null);
        }

        private void _OnConnected(IAsyncResult res)
        {
            try
            {
                _service.socket.EndConnect(res);
                net_proto data = new net_proto();
                data.ptype = net_proto.proto_type.CONNECTED;
                _service.msgQueue.Enqueue(data);
            }
            catch (Exception e)
            {
                net_proto errorMsg = new net_proto();
                errorMsg.ptype = net_proto.proto_type.ERRROR;
                errorMsg.errorInfo = "[NetConnectAsyncOpt] " + e.Message;
                errorMsg.showInfo = "connect failed.";
                _service.msgQueue.Enqueue(errorMsg);
                _service.HandleError(e);
            }
            _isDone = true;
        }
    }
}
