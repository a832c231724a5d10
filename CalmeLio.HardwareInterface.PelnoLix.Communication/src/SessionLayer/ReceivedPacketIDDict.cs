/*
 * Remembers the most recent packet IDs for each IP address, oldest first, so Contains can tell
 * whether an ID was already seen from that address.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.SessionLayer
{
    internal class ReceivedPacketIDDict
    {
        int _maxPacketsInList;
        Dictionary<string, List<int>> _dict = new Dictionary<string, List<int>>();

        public ReceivedPacketIDDict(int maxPacketsInList)
        {
            _maxPacketsInList = maxPacketsInList;
        }

        public bool Contains(string ip, int packetId)
        {
            if (!_dict.ContainsKey(ip))
            {
                return false;
            }
            return _dict[ip].Contains(packetId);
        }

        public void Add(string ip, int packetId)
        {
            if (!_dict.ContainsKey(ip))
            {
                List<int> packetIds = new List<int>();
                _dict.Add(ip, packetIds);
            }

            _dict[ip].Add(packetId);

            // Drops the oldest IDs until the list fits: with a limit of 3, adding 1, 2, 3, 4
            // leaves 2, 3, 4. Duplicate IDs are stored again and count toward the limit.
            while (_dict[ip].Count > _maxPacketsInList)
            {
                _dict[ip].RemoveAt(0);
            }
        }

        /// <summary>
        /// 清空某个IP的所有PacketID记录
        /// </summary>
        /// <param name="ip"></param>
        public void ClearByIP(string ip)
        {
            if (_dict.ContainsKey(ip))
            {
                // The IP's entry stays, now empty, so Contains returns false for it.
                _dict[ip].Clear();
            }
        }
    }
}
