using System;
using System.Threading;
using System.Windows.Forms;
using DeviceConnections;

namespace KMTronicExample
{
    /// <summary>
    /// Does the host program's part: creates the connector, connects, opens a door and closes the connection
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// KMTronicExample IP PORT LOGIN PASSWORD DOOR DELAY
        /// </summary>
        public static void Main(string[] args)
        {
            int delay = int.Parse(args[5]);
            KMTronicConnector.KMTronicConnector connector = new KMTronicConnector.KMTronicConnector("1", "KMTronic", "Door",
                args[0], int.Parse(args[1]), true, args[2], args[3], false, true, false,
                false, false, false, 0, false, 0, 0, 0, false, false);
            connector.ErrorConnectingDevice += delegate (object sender, DeviceConnErrorEventArgs e)
            {
                Console.WriteLine("Error of device " + e.IdDevice + ": " + e.Error);
            };
            Console.WriteLine("ConnectEthernet: " + connector.ConnectEthernet());
            Console.WriteLine("UnlockDoor: " + connector.UnlockDoor("1", delay, int.Parse(args[4]), false));
            DateTime end = DateTime.Now.AddSeconds(delay + 2);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Console.WriteLine("Disconnect: " + connector.Disconnect());
        }
    }
}
