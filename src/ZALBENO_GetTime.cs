using System.Linq;

namespace ZALBENO
{
    /// <summary>
    /// Requests the time from the bulb.
    /// </summary>
    public class ZALBENO_GetTime : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetTime()
        {
            this.size = 36;
        }
    }
}
