using System;
using System.Text;

namespace ZALBENO
{
    /// <summary>
    /// Uses the same 8-byte payload as ZALBENO_SetTime, giving size 44, which is 36 plus 8.
    /// </summary>
    public class ZALBENO_TimeState : ZALBENOPacket
    {
        public UInt64 time;

        public ZALBENO_TimeState()
        {
            this.time = 0;
            this.size = 44;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[8];
            Array.Copy(BitConverter.GetBytes(time), 0, b, 0, 8);

            return b;
        }

        /// <summary>
        /// The buffer must hold at least 8 bytes.
        /// </summary>
        public override void SetPayload(byte[] payloadBuffer)
        {
            this.time = BitConverter.ToUInt64(payloadBuffer, 0);
        }
    }
}
