/*
 * Stores resend data for packets awaiting acknowledgement, keyed by one string built from the IP
 * and the packet ID. Each overload that takes the pair builds the key with GetKey; each overload
 * that takes a string expects a key built the same way.
 */
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    internal class UnAckedMessageDict
    {
        private readonly Dictionary<string, ResendData> _dict = new Dictionary<string, ResendData>();

        #region Key

        /// <summary>
        /// Get key for calculate unAckedMessages
        /// </summary>
        public static string GetKey(string ip, int packetId)
        {
            // Joins the parts with a dollar sign, so packet 17 gets a key ending in "$17".
            return ip + "$" + packetId;
        }

        #endregion

        #region Set,Get,Contains,Remove

        public void Add(string ip, int packetId, ResendData data)
        {
            string key = GetKey(ip, packetId);
            // Throws ArgumentException if the pair is already present; the indexer setter replaces
            // the entry instead.
            _dict.Add(key, data);
        }

        public void Remove(string ip, int packetId)
        {
            string key = GetKey(ip, packetId);
            // Removing an absent pair does nothing.
            _dict.Remove(key);
        }

        public bool ContainsKey(string ip, int packetId)
        {
            string key = GetKey(ip, packetId);
            return _dict.ContainsKey(key);
        }

        public bool ContainsKey(string key)
        {
            return _dict.ContainsKey(key);
        }


        public ResendData this[string ip, int packetId]
        {
            get
            {
                string key = GetKey(ip, packetId);
                // Throws KeyNotFoundException when the pair is absent.
                return _dict[key];
            }
            set
            {
                string key = GetKey(ip, packetId);
                _dict[key] = value;
            }
        }

        public ResendData this[string key]
        {
            get
            {
                return _dict[key];
            }
            set
            {
                _dict[key] = value;
            }
        }

        #endregion
    }
}
