namespace ZALBENO
{
    /// <summary>
    /// Gets generic information about the bulb, time, uptime, downtime. Responds with ZALBENO_Info.
    /// </summary>
    public class ZALBENO_GetInfo : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetInfo()
        {
            size = 36;
        }
    }
}
