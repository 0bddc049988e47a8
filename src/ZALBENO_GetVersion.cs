namespace ZALBENO
{
    /// <summary>
    /// Gets version information (vendor/hardware/software revision) of the bulb. Will respond with ZALBENO_VersionState.
    /// </summary>
    public class ZALBENO_GetVersion : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetVersion()
        {
            size = 36;
        }
    }
}
