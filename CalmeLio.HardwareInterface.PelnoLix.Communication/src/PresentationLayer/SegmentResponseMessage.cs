/*
 * Decodes a segment-information response: a seven-byte header followed by one 32-byte bitmap per
 * segment. Each bitmap becomes the list of its set bit positions, keyed by segment number starting
 * at 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class SegmentResponseMessage : IReceivedMessage
    {
        public bool ReadOnly { get; set; }
        public int TotalSegmentCount { get; set; }
        public int RequseterID { get; set; }
        public bool Enabled { get; set; }
        public bool Active { get; set; }
        public SortedDictionary<int, List<int>> SegmentDictionary { get; private set; }
        public string IPAddress { get; set; }

        public static SegmentResponseMessage Parse(byte[] data, string ipAdress)
        {
            if (data == null || data.Length < 7)
            {
                throw new Exception("Invalid segment response packet length");
            }
            var message = new SegmentResponseMessage();
            message.IPAddress = ipAdress; //从数据中不存在该值所以赋值
            // After the two type bytes come ReadOnly, the segment count, the requester, Enabled
            // and Active. Any nonzero byte is read as true.
            message.ReadOnly = Convert.ToBoolean(data[2]);
            message.TotalSegmentCount = data[3];
            message.RequseterID = data[4];
            message.Enabled = Convert.ToBoolean(data[5]);
            message.Active = Convert.ToBoolean(data[6]);
            // Example: a count of 2 needs at least 7 + 2*32 = 71 bytes. Any extra trailing bytes
            // are ignored.
            if (data.Length - 7 < message.TotalSegmentCount * 32)
            {
                throw new Exception("Invalid segment response packet length");
            }
            var segmentData = new byte[message.TotalSegmentCount * 32];
            Array.Copy(data, 7, segmentData, 0, message.TotalSegmentCount * 32);
            message.SegmentDictionary = GetSegment(segmentData);            
            return message;
        }

        public static SortedDictionary<int, List<int>> GetSegment(byte[] data)
        {
            var sortedDictionary = new SortedDictionary<int, List<int>>();

            // 8160 is 255*32, the most that a byte-sized segment count can describe. If the length
            // is not a multiple of 32, the remainder is dropped.
            if (data.Length > 8160)
            {
                throw new Exception();
            }
            for (int i = 0; i < data.Length / 32; i++)
            {
                var segment = new byte[32];
                Array.Copy(data, i * 32, segment, 0, segment.Length);
                var ba = new BitArray(segment);
                var list = new List<int>();
                int index = 0;
                // BitArray takes each byte's least significant bit first, so position = byte
                // offset*8 + bit. A first byte of 0x05 yields positions 0 and 2.
                foreach (object bit in ba)
                {
                    if (Convert.ToBoolean(bit))
                    {
                        list.Add((sbyte)index);
                    }
                    index++;
                }
                sortedDictionary.Add(i + 1, list);
            }

            return sortedDictionary;
        }

    }
}
