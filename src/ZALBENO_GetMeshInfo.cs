namespace ZALBENO
{
    /// <summary>
    /// Gets mesh signal and temperature data. Will result in a ZALBENO_MeshInfo.
    /// </summary>
    public class ZALBENO_GetMeshInfo : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetMeshInfo()
        {
            this.size = 36;
        }
    }
}
