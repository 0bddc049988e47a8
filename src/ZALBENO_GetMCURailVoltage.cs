namespace ZALBENO
{
    /// <summary>
    /// Gets the voltage rate of the on-board mcu. Will result in a ZALBENO_MCURailVoltage.
    /// </summary>
    public class ZALBENO_GetMCURailVoltage : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetMCURailVoltage()
        {
            this.size = 36;
        }
    }
}
