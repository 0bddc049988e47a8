/*
 * Holds a bulb's light state: six 16-bit values, a 32-byte label and 64-bit tags in a 52-byte
 * payload, giving size 88 as 36 plus 52. GetPayloadBuffer writes each field at a fixed offset and
 * SetPayload reads the same offsets back.
 */
using System;
using System.Linq;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_LightStatus : ZALBENOPacket
    {
        public UInt16 hue;
        public UInt16 saturation;
        public UInt16 brightness;
        public UInt16 kelvin;
        public UInt16 dim;
        public UInt16 power;
        public string bulb_label;
        public UInt64 tags;

        public ZALBENO_LightStatus()
        {
            this.hue = 0;
            this.saturation = 0;
            this.brightness = 0;
            this.kelvin = 0;
            this.dim = 0;
            this.power = 0;
            this.bulb_label = "";
            this.tags = 0;
            this.size = 88;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[52];
            Array.Copy(BitConverter.GetBytes(hue), 0, b, 0, 2);
            Array.Copy(BitConverter.GetBytes(saturation), 0, b, 2, 2);
            Array.Copy(BitConverter.GetBytes(brightness), 0, b, 4, 2);
            Array.Copy(BitConverter.GetBytes(kelvin), 0, b, 6, 2);
            Array.Copy(BitConverter.GetBytes(dim), 0, b, 8, 2);
            Array.Copy(BitConverter.GetBytes(power), 0, b, 10, 2);
            byte[] label = System.Text.Encoding.Default.GetBytes(bulb_label);
            // Labels longer than 32 bytes are cut at 32 and shorter ones leave the rest zero, so
            // bytes 12–43 always hold the label and tags always start at 44.
            Array.Copy(label, 0, b, 12, Math.Min(label.Length, 32));
            Array.Copy(BitConverter.GetBytes(tags), 0, b, 44, 8);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            hue = BitConverter.ToUInt16(payloadBuffer, 0);
            saturation = BitConverter.ToUInt16(payloadBuffer, 2);
            brightness = BitConverter.ToUInt16(payloadBuffer, 4);
            kelvin = BitConverter.ToUInt16(payloadBuffer, 6);
            dim = BitConverter.ToUInt16(payloadBuffer, 8);
            power = BitConverter.ToUInt16(payloadBuffer, 10);
            // All 32 label bytes are read, so the zero padding after a short label stays in the
            // string as null characters.
            bulb_label = Encoding.Default.GetString(payloadBuffer, 12, 32);
            tags = BitConverter.ToUInt64(payloadBuffer, 44);
        }
    }
}
