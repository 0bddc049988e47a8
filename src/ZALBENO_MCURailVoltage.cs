/*
 * Carries a single 32-bit voltage reading as a 4-byte payload, so size 40 is 36 plus 4; writing
 * and reading both use offset 0 in machine byte order.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_MCURailVoltage : ZALBENOPacket
    {
        public UInt32 voltage;

        public ZALBENO_MCURailVoltage()
        {
            voltage = 0;
            size = 40;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[4];
            Array.Copy(BitConverter.GetBytes(voltage), 0, b, 0, 4);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.voltage = BitConverter.ToUInt32(payloadBuffer, 0);
        }
    }
}
