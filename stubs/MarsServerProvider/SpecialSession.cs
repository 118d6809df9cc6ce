// Part of the stand-ins (MarsServerProvider, PlutoTerminal): the one special-package session that a
// server or player holds at a time. A start is refused while another connection holds a session that
// has not timed out; only the holder ends it; it ends too when the holder's connection closes.
using System;
using SyveTra.Message.Client;

namespace MarsServerProvider
{
    public class SpecialSession
    {
        private object _owner;
        private DateTime _end;

        /// <summary>Answers SPECIAL_START or SPECIAL_END (body: session ID, time-out in s) of a connection: true when granted.</summary>
        public bool Answer(byte type, object connection, byte[] body)
        {
            System.IO.BinaryReader reader = LCTMessageFrame.Open(body);
            reader.ReadByte();
            ushort seconds = reader.ReadUInt16();
            lock (this)
            {
                bool busy = _owner != null && _owner != connection && DateTime.Now < _end;
                bool ok = type == LCTMessageFrame.SPECIAL_END ? _owner == connection : !busy;
                if (ok)
                {
                    _owner = type == LCTMessageFrame.SPECIAL_START ? connection : null;
                    _end = DateTime.Now.AddSeconds(seconds);
                }
                return ok;
            }
        }

        /// <summary>The connection has closed: its session ends.</summary>
        public void Release(object connection)
        {
            lock (this)
            {
                if (_owner == connection)
                {
                    _owner = null;
                }
            }
        }
    }
}
