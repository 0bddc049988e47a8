/*
 * Carries a mesh signal, tx and rx values and an MCU temperature in a 14-byte payload: a 4-byte
 * float, two 32-bit integers and a 16-bit integer at offsets 0, 4, 8 and 12, giving size 50 as 36
 * plus 14. Fields the constructor leaves unset start at zero.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_MeshInfo : ZALBENOPacket
    {
        public Single signal;
        public Int32 tx;
        public Int32 rx;
        public Int16 mcu_temperature;

        public ZALBENO_MeshInfo()
        {
            this.size = 50;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[14];
            Array.Copy(BitConverter.GetBytes(signal), 0, b, 0, 4);
            Array.Copy(BitConverter.GetBytes(tx), 0, b, 4, 4);
            Array.Copy(BitConverter.GetBytes(rx), 0, b, 8, 4);
            Array.Copy(BitConverter.GetBytes(mcu_temperature), 0, b, 12, 2);

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            signal = BitConverter.ToSingle(payloadBuffer, 0);
            tx = BitConverter.ToInt32(payloadBuffer, 4);
            rx = BitConverter.ToInt32(payloadBuffer, 8);
            mcu_temperature = BitConverter.ToInt16(payloadBuffer, 12);
        }
    }
}
