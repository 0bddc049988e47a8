namespace ZALBENO
{
    /// <summary>
    /// Forces a bulb to reboot.
    /// </summary>
    public class ZALBENO_Reboot : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_Reboot()
        {
            this.size = 36;
        }
    }
}
