// Does the host server-component framework's part for the PelnoLix driver: connects the host
// stand-in (data file from the app setting StandInDataFile), creates PelnoLixServerComponent, calls
// Connect(), runs until Ctrl+C or the end of standard input, then calls Shutdown(). A typed line
// "CardAdmitted <personnel id> <elevator id>" (or CardRejected) stands in for a card read at that
// elevator's reader: the host stand-in raises the journal message the driver listens to.
using System;
using System.Threading;
using CalmeLio.HardwareInterface.PelnoLix.HardwareInterface;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace ServerHost
{
    internal static class Program
    {
        private static void Main()
        {
            ClientServerConnection.Instance.ConnectToServer();
            var component = new PelnoLixServerComponent();
            component.Connect();

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    int personnelId, elevatorId;
                    if (words.Length == 3 && words[0].StartsWith("Card"))
                    {
                        if (int.TryParse(words[1], out personnelId) && int.TryParse(words[2], out elevatorId))
                            ClientServerConnection.Instance.CardRead(words[0], personnelId, elevatorId);
                        else
                            Console.Error.WriteLine("ServerHost: skipped (ids are numbers): " + line);
                    }
                }
                stop.Set();
            }) { IsBackground = true }.Start();
            stop.WaitOne();

            component.Shutdown();
        }
    }
}
