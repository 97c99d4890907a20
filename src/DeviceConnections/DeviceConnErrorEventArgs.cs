/*
 * Defines the delegate type of DeviceConnection.ErrorConnectingDevice and its payload, an
 * immutable record of the device and the error, set once in the constructor and read through
 * getter-only properties.
 */
using System;

namespace DeviceConnections
{
    /// <summary>
    /// Handler of DeviceConnection.ErrorConnectingDevice
    /// </summary>
    public delegate void DeviceConnErrorEventHandler(object sender, DeviceConnErrorEventArgs e);

    /// <summary>
    /// Device and error text of a failed operation
    /// </summary>
    public class DeviceConnErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Arguments are stored as given, without checks, so a null id or error text reaches
        /// handlers unchanged.
        /// </summary>
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string error)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
            Date = date;
            Error = error;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public string Ip { get; }
        public DateTime Date { get; }
        public string Error { get; }
    }
}
