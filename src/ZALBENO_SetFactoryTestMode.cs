/*
 * Carries one byte in a 1-byte payload, giving size 37 as 36 plus 1. The default constructor sets
 * it to 1 and the bulb constructor copies the bulb's testmode; SetPayload reads back only the
 * first byte.
 */
using System;

namespace ZALBENO
{
    /// <summary>
    /// Placed in factory test mode, tech unknown.
    /// </summary>
    public class ZALBENO_SetFactoryTestMode : ZALBENOPacket
    {
        public byte unknown;

        public ZALBENO_SetFactoryTestMode()
        {
            this.unknown = 1;
            this.size = 37;
        }

        public ZALBENO_SetFactoryTestMode(ZALBENOBulb bulb)
        {
            this.unknown = bulb.testmode;
            this.size = 37;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[1];
            b[0] = unknown;

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            this.unknown = payloadBuffer[0];
        }
    }
}
