namespace ZALBENO
{
    /// <summary>
    /// Disables factory test mode, all tests.
    /// </summary>
    public class ZALBENO_DisableFactoryTestMode : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_DisableFactoryTestMode()
        {
            this.size = 36;
        }
    }
}
