namespace DeviceConnections
{
    /// <summary>
    /// Kind of device connection
    /// </summary>
    public enum DevicesType
    {
        KMTronic
    }

    /// <summary>
    /// Kind of time-tracking device
    /// </summary>
    public enum TimeTrackDevicesType
    {
        KMTronic
    }
}
