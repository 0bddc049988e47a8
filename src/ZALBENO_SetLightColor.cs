/*
 * Carries a colour change to one bulb. The base class's GetBytes puts the 36-byte header ahead of
 * the 12 bytes built here, and Decode rebuilds the fields through SetPayload from the same
 * offsets, so a packet survives GetBytes then Decode unchanged.
 */
using System;

namespace ZALBENO
{
    /// <summary>
    /// Sets the colour of the bulb over a transition in milliseconds. Size 48 is 36 plus 12.
    /// </summary>
    public class ZALBENO_SetLightColor : ZALBENOPacket
    {
        public UInt16 hue;
        public UInt16 saturation;
        public UInt16 brightness;
        public UInt16 kelvin;
        public UInt32 transition;

        public ZALBENO_SetLightColor()
        {
            this.hue = 0;
            this.saturation = 0;
            this.brightness = 0;
            this.kelvin = 0;
            this.transition = 0;
            // Decode hands SetPayload the size minus 36 bytes, so this must stay 48 to match the
            // 12-byte buffer.
            this.size = 48;
        }

        /// <summary>
        /// Offsets are hue 0, saturation 2, brightness 4, kelvin 6 and transition 8-11, in host
        /// byte order.
        /// </summary>
        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[12];
            Array.Copy(BitConverter.GetBytes(hue), 0, b, 0, 2);
            Array.Copy(BitConverter.GetBytes(saturation), 0, b, 2, 2);
            Array.Copy(BitConverter.GetBytes(brightness), 0, b, 4, 2);
            Array.Copy(BitConverter.GetBytes(kelvin), 0, b, 6, 2);
            Array.Copy(BitConverter.GetBytes(transition), 0, b, 8, 4);

            return b;
        }

        /// <summary>
        /// A payload shorter than 12 bytes makes BitConverter throw an ArgumentException.
        /// </summary>
        public override void SetPayload(byte[] payloadBuffer)
        {
            hue = BitConverter.ToUInt16(payloadBuffer, 0);
            saturation = BitConverter.ToUInt16(payloadBuffer, 2);
            brightness = BitConverter.ToUInt16(payloadBuffer, 4);
            kelvin = BitConverter.ToUInt16(payloadBuffer, 6);
            transition = BitConverter.ToUInt32(payloadBuffer, 8);
        }
    }
}
