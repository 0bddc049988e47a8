namespace ZALBENO
{
    /// <summary>
    /// Discovery: broadcast to find bulbs. Each bulb responds with ZALBENO_PanGateway.
    /// </summary>
    public class ZALBENO_GetPanGateway : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetPanGateway()
        {
            this.size = 36;
        }
    }
}
