/*
 * Builds a brightness request with a signed 16-bit brightness at offset 0 and a 32-bit duration at
 * offset 2, a 6-byte payload giving size 42 as 36 plus 6. The bulb constructor copies the bulb's
 * Dim and Time_Delay into these fields, and SetPayload reads the same offsets back.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_SetDimAbsolute : ZALBENOPacket
    {
        public Int16 brightness;
        public UInt32 duration;

        public ZALBENO_SetDimAbsolute()
        {
            this.brightness = 0;
            this.duration = 0;
            this.size = 42;
        }

        public ZALBENO_SetDimAbsolute(ZALBENOBulb bulb)
        {
            this.brightness = bulb.Dim;
            this.duration = bulb.Time_Delay;
            this.size = 42;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[6];
            Array.Copy(BitConverter.GetBytes(brightness), 0, b, 0, 2);
            Array.Copy(BitConverter.GetBytes(duration), 0, b, 2, 4);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.brightness = BitConverter.ToInt16(payloadBuffer, 0);
            this.duration = BitConverter.ToUInt32(payloadBuffer, 2);
        }
    }
}
