namespace ZALBENO
{
    /// <summary>
    /// Gets the colour and label of the bulb. Will respond with ZALBENO_LightStatus.
    /// </summary>
    public class ZALBENO_GetLightState : ZALBENOPacket
    {
        /// <summary>
        /// Header-only request: size 36 leaves zero payload bytes.
        /// </summary>
        public ZALBENO_GetLightState()
        {
            this.size = 36;
        }
    }
}
