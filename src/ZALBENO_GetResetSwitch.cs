namespace ZALBENO
{
    /// <summary>
    /// Gets the state of the bulb reset switch, if it has one.
    /// </summary>
    public class ZALBENO_GetResetSwitch : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetResetSwitch()
        {
            this.size = 36;
        }
    }
}
