/*
 * Carries a bulb's time, uptime and downtime as three 64-bit values in a 24-byte payload, so size
 * 60 is 36 plus 24. GetPayloadBuffer and SetPayload use the same offsets 0, 8 and 16 in machine
 * byte order, so a round trip keeps the values.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_Info : ZALBENOPacket
    {
        public UInt64 time;
        public UInt64 uptime;
        public UInt64 downtime;

        public ZALBENO_Info()
        {
            time = 0;
            uptime = 0;
            downtime = 0;
            size = 60;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[24];
            Array.Copy(BitConverter.GetBytes(time), 0, b, 0, 8);
            Array.Copy(BitConverter.GetBytes(uptime), 0, b, 8, 8);
            Array.Copy(BitConverter.GetBytes(downtime), 0, b, 16, 8);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            time = BitConverter.ToUInt64(payloadBuffer, 0);
            uptime = BitConverter.ToUInt64(payloadBuffer, 8);
            downtime = BitConverter.ToUInt64(payloadBuffer, 16);
        }
    }
}
