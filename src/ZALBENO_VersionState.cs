/*
 * Holds three 32-bit values for vendor, product and version in a 12-byte payload at offsets 0, 4
 * and 8. GetPayloadBuffer and SetPayload mirror each other, so a packet written and read back on
 * the same machine keeps its numbers; BitConverter uses machine byte order, which on little-endian
 * hardware puts the low byte first.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_VersionState : ZALBENOPacket
    {
        public UInt32 bulb_vendor;
        public UInt32 bulb_product;
        public UInt32 bulb_version;

        /// <summary>
        /// Size 48 is 36 plus the 12-byte payload.
        /// </summary>
        public ZALBENO_VersionState()
        {
            this.size = 48;
            this.bulb_vendor = 0;
            this.bulb_product = 0;
            this.bulb_version = 0;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[12];
            Array.Copy(BitConverter.GetBytes(bulb_vendor), 0, b, 0, 4);
            Array.Copy(BitConverter.GetBytes(bulb_product), 0, b, 4, 4);
            Array.Copy(BitConverter.GetBytes(bulb_version), 0, b, 8, 4);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.bulb_vendor = BitConverter.ToUInt32(payloadBuffer, 0);
            this.bulb_product = BitConverter.ToUInt32(payloadBuffer, 4);
            this.bulb_version = BitConverter.ToUInt32(payloadBuffer, 8);
        }
    }


}
