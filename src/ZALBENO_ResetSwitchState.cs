/*
 * Carries the reset switch position as a 2-byte payload, giving size 38 as 36 plus 2. On write, UP
 * becomes 0 and DOWN becomes 1.
 */
using System;
using System.Text;

namespace ZALBENO
{
    public class ZALBENO_ResetSwitchState : ZALBENOPacket
    {
        public RESET_SWITCH_POSITION resetSwitchPosition;

        public ZALBENO_ResetSwitchState()
        {
            this.resetSwitchPosition = RESET_SWITCH_POSITION.UP;
            this.size = 38;
        }

        public override byte[] GetPayloadBuffer()
        {
            byte[] b = new Byte[2];
            if (resetSwitchPosition == RESET_SWITCH_POSITION.UP)
            {
                Array.Copy(BitConverter.GetBytes(0), 0, b, 0, 2);
            }
            else
            {
                Array.Copy(BitConverter.GetBytes(1), 0, b, 0, 2);
            }

            return b;
        }

        public override void SetPayload(byte[] payloadBuffer)
        {
            // Only the first byte is checked: 0 means UP and any other value means DOWN, so the
            // second byte is ignored on read.
            if (payloadBuffer[0] == 0)
            {
                this.resetSwitchPosition = RESET_SWITCH_POSITION.UP;
            }
            else
            {
                this.resetSwitchPosition = RESET_SWITCH_POSITION.DOWN;
            }
        }
    }
}
