using System;

namespace ZALBENO
{
    /// <summary>
    /// A bulb's answer to discovery: the service byte and the port it listens on. Size 41 is 36
    /// plus 5.
    /// </summary>
    public class ZALBENO_PanGateway : ZALBENOPacket
    {
        public SERVICE service;
        public UInt32 port;

        public ZALBENO_PanGateway()
        {
            this.service = SERVICE.UDP;
            this.port = 0;
            this.size = 41;
        }

        /// <summary>
        /// Offsets are service 0 and port 1-4, in host byte order.
        /// </summary>
        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[5];
            b[0] = (byte)service;
            Array.Copy(BitConverter.GetBytes(port), 0, b, 1, 4);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.service = (SERVICE)payloadBuffer[0];
            this.port = BitConverter.ToUInt32(payloadBuffer, 1);
        }
    }
}
