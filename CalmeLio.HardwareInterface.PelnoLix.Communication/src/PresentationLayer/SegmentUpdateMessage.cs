/*
 * Builds a segment update packet: a 5-byte header followed by one 32-byte floor bitmap per segment
 * slot, where SegmentDictionary maps 1-based segment numbers to floor lists.
 */
using CalmeLio.HardwareInterface.PelnoLix.Communication.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CalmeLio.HardwareInterface.PelnoLix.Communication.PresentationLayer
{
    public class SegmentUpdateMessage : ISentMessage
    {
        public readonly SortedDictionary<int, List<int>> SegmentDictionary = new SortedDictionary<int, List<int>>();

        public int TotalSegmentCount
        {
            get
            {
                // Uses the largest key, not the entry count: keys 1 and 3 give 3, so the packet is
                // 5 + 3 × 32 = 101 bytes and slot 2 stays zero.
                return SegmentDictionary.Count > 0 ? SegmentDictionary.Keys.Max() : 0;
            }
        }

        public bool Enabled { get; set; }

        public byte[] ToBytes()
        {
            var data = new byte[5 + 32 * TotalSegmentCount];

            data[0] = 50;
            // Convert.ToByte throws OverflowException above 255.
            data[2] = Convert.ToByte(TotalSegmentCount);
            data[3] = 2;
            // Enabled becomes 1 or 0.
            data[4] = Convert.ToByte(Enabled);

            foreach (var segment in SegmentDictionary)
            {
                BitArray floorBits = new BitArray(256);
                foreach (var floor in segment.Value)
                {
                    var floorIndex = (byte)floor;
                    floorBits.Set(floorIndex, true);
                }
                floorBits.CopyTo(data, 5 + (segment.Key - 1) * 32);
            }

            return data;
        }

        public string IPAddress { get; set; }
    }
}
