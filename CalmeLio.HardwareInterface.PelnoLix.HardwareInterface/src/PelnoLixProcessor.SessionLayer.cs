using System.Diagnostics;
using System.IO;

namespace CalmeLio.HardwareInterface.PelnoLix.HardwareInterface
{
    partial class PelnoLixProcessor
    {
        /// <summary>
        /// Errors of the session layer (a packet never acknowledged or refused, a receive that
        /// failed) are traced; the session keeps running.
        /// </summary>
        private void SessionLayerHandler_ErrorOccur(object sender, ErrorEventArgs e)
        {
            ServerComponentTrace.WriteLine("Session layer: " + e.GetException().Message, TraceLevel.Error);
        }
    }
}
