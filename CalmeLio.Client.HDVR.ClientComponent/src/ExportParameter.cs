/*
 * Holds the inputs for one export request: a command, a target file path, an integer file type, a
 * camera ID and a UTC start and end time.
 */
using System;
using CalmeLio.Common.HDVR;
using SoftwareHouse.CrossFire.Client.Core.EventProcessing;

namespace CalmeLio.Client.HDVR.ClientComponent
{
    public class ExportParameter
    {
        public Command Command { get; set; }
        public string FilePath { get; set; }
        public int FileType { get; set; }
        public uint CameraID { get; set; }

        public DateTime UtcStartTime { get; set; }
        public DateTime UtcEndTime { get; set; }
    }
}
