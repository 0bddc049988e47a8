/*
 * Packs a signed 16-bit brightness and a 32-bit duration into a 6-byte payload, giving size 42 as
 * 36 plus 6, in the same layout as ZALBENO_SetDimAbsolute; SetPayload reads those offsets back
 * into the fields.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_SetDimRelative : ZALBENOPacket
    {
        public Int16 brightness;
        public UInt32 duration;

        public ZALBENO_SetDimRelative()
        {
            this.brightness = 0;
            this.duration = 0;
            this.size = 42;
        }

        /// <summary>
        /// Copies the bulb's Dim and Time_Delay, so the request reflects whatever the bulb object
        /// holds at the moment it is built.
        /// </summary>
        public ZALBENO_SetDimRelative(ZALBENOBulb bulb)
        {
            this.brightness = bulb.Dim;
            this.duration = bulb.Time_Delay;
            this.size = 42;
        }

        /// <summary>
        /// Same layout as ZALBENO_SetDimAbsolute: brightness at bytes 0-1, duration at bytes 2-5.
        /// </summary>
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
