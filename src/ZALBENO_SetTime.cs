/*
 * Carries one 64-bit time value as an 8-byte payload, giving size 44 as 36 plus 8. The bulb
 * constructor copies the bulb's time field, and both payload methods use offset 0 in machine byte
 * order.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_SetTime : ZALBENOPacket
    {
        public UInt64 time;

        public ZALBENO_SetTime()
        {
            this.time = 0;
            this.size = 44;
        }

        public ZALBENO_SetTime(ZALBENOBulb bulb)
        {
            this.time = bulb.time;
            this.size = 44;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[8];
            Array.Copy(BitConverter.GetBytes(time), 0, b, 0, 8);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.time = BitConverter.ToUInt64(payloadBuffer, 0);
        }
    }
}
