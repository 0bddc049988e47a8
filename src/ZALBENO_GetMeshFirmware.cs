namespace ZALBENO
{
    /// <summary>
    /// Gets mesh firmware data.
    /// </summary>
    public class ZALBENO_GetMeshFirmware : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetMeshFirmware()
        {
            this.size = 36;
        }
    }
}
