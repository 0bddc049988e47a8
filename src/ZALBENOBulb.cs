using System;
using System.Net;

namespace ZALBENO
{
    /// <summary>
    /// A bulb found on the network: where it answers, its MAC, and its last known state.
    /// </summary>
    public class ZALBENOBulb
    {
        public string Label { get; set; } = "";
        public IPEndPoint BulbEndpoint { get; set; }
        public byte[] BulbMac { get; set; }
        public UInt16 Hue { get; set; }
        public UInt16 Saturation { get; set; }
        public UInt16 Brightness { get; set; }
        public UInt16 Kelvin { get; set; }
        public Int16 Dim { get; set; }
        public UInt32 Time_Delay { get; set; }
        public byte testmode { get; set; }
        public UInt64 time { get; set; }
    }
}
