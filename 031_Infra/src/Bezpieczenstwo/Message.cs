/*
 * Holds one administrator message together with its display state, and makes equality and hashing
 * depend on the message text alone.
 */
using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Wiadomość od administratora, rozsyłana przez zarządcę licencji. Ticks liczy, ile razy
    /// wiadomość była już sprawdzana po pokazaniu.
    /// </summary>
    [Serializable]
    public class Message
    {
        public string Msg;
        public int Ticks;
        public bool Odczytana;

        public Message(string msg)
        {
            Msg = msg;
        }

        /// <summary>
        /// Ticks and Odczytana are ignored, so a freshly fetched copy of a known message matches
        /// the stored one in Contains or a hash set. GetHashCode hashes the same text so hashing
        /// agrees with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            Message m = obj as Message;
            return m != null && m.Msg == Msg;
        }

        public override int GetHashCode()
        {
            return Msg == null ? 0 : Msg.GetHashCode();
        }

        public static bool operator ==(Message a, Message b)
        {
            // Two nulls compare equal and a single null compares unequal, so Equals is never
            // called on null.
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(Message a, Message b)
        {
            return !(a == b);
        }
    }
}
