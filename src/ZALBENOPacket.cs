using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALBENO
{
    /// <summary>
    /// Every packet starts with a 36-byte header, little-endian through BitConverter like the
    /// payloads: size at bytes 0-1, type number at 2-3 and the MAC of the bulb the packet is sent
    /// to or comes from at 4-9. Bytes 10-35 are reserved and zero.
    /// </summary>
    public class ZALBENOPacket
    {
        /// <summary>
        /// The packet class of each type number, requests and replies alike.
        /// </summary>
        private static readonly Dictionary<UInt16, Type> types = new Dictionary<UInt16, Type>
        {
            { (UInt16)AppToBulb.GetPanGateway, typeof(ZALBENO_GetPanGateway) },
            { (UInt16)AppToBulb.GetTime, typeof(ZALBENO_GetTime) },
            { (UInt16)AppToBulb.SetTime, typeof(ZALBENO_SetTime) },
            { (UInt16)AppToBulb.GetResetSwitch, typeof(ZALBENO_GetResetSwitch) },
            { (UInt16)AppToBulb.GetDummyLoad, typeof(ZALBENO_GetDummyLoad) },
            { (UInt16)AppToBulb.SetDummyLoad, typeof(ZALBENO_SetDummyLoad) },
            { (UInt16)AppToBulb.GetMeshInfo, typeof(ZALBENO_GetMeshInfo) },
            { (UInt16)AppToBulb.GetMeshFirmware, typeof(ZALBENO_GetMeshFirmware) },
            { (UInt16)AppToBulb.GetVersion, typeof(ZALBENO_GetVersion) },
            { (UInt16)AppToBulb.GetInfo, typeof(ZALBENO_GetInfo) },
            { (UInt16)AppToBulb.GetMCURailVoltage, typeof(ZALBENO_GetMCURailVoltage) },
            { (UInt16)AppToBulb.Reboot, typeof(ZALBENO_Reboot) },
            { (UInt16)AppToBulb.SetFactoryTestMode, typeof(ZALBENO_SetFactoryTestMode) },
            { (UInt16)AppToBulb.DisableFactoryTestMode, typeof(ZALBENO_DisableFactoryTestMode) },
            { (UInt16)AppToBulb.GetLightState, typeof(ZALBENO_GetLightState) },
            { (UInt16)AppToBulb.SetLightColor, typeof(ZALBENO_SetLightColor) },
            { (UInt16)AppToBulb.SetDimAbsolute, typeof(ZALBENO_SetDimAbsolute) },
            { (UInt16)AppToBulb.SetDimRelative, typeof(ZALBENO_SetDimRelative) },
            { (UInt16)BulbToApp.PanGateway, typeof(ZALBENO_PanGateway) },
            { (UInt16)BulbToApp.LightStatus, typeof(ZALBENO_LightStatus) },
            { (UInt16)BulbToApp.TimeState, typeof(ZALBENO_TimeState) },
            { (UInt16)BulbToApp.ResetSwitchState, typeof(ZALBENO_ResetSwitchState) },
            { (UInt16)BulbToApp.DummyLoad, typeof(ZALBENO_DummyLoad) },
            { (UInt16)BulbToApp.MeshInfo, typeof(ZALBENO_MeshInfo) },
            { (UInt16)BulbToApp.VersionState, typeof(ZALBENO_VersionState) },
            { (UInt16)BulbToApp.Info, typeof(ZALBENO_Info) },
            { (UInt16)BulbToApp.MCURailVoltage, typeof(ZALBENO_MCURailVoltage) },
        };

        public UInt16 size;
        public UInt16 type;
        public byte[] mac = new byte[6];

        /// <summary>
        /// Size 36 is the bare header; the type is the number this class is registered under.
        /// </summary>
        public ZALBENOPacket()
        {
            this.size = 36;
            this.type = types.FirstOrDefault(t => t.Value == GetType()).Key;
        }

        public virtual byte[] GetPayloadBuffer()
        {
            return new Byte[0];
        }

        public virtual void SetPayload(byte[] payloadBuffer)
        {
        }

        /// <summary>
        /// Creates the packet class of a type number, or null where no class has that number.
        /// </summary>
        public static ZALBENOPacket Create(UInt16 type)
        {
            return types.TryGetValue(type, out Type packetType) ? (ZALBENOPacket)Activator.CreateInstance(packetType) : null;
        }

        /// <summary>
        /// The wire bytes: the header, then the payload.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] payload = GetPayloadBuffer();
            byte[] b = new Byte[36 + payload.Length];
            Array.Copy(BitConverter.GetBytes(size), 0, b, 0, 2);
            Array.Copy(BitConverter.GetBytes(type), 0, b, 2, 2);
            Array.Copy(mac, 0, b, 4, 6);
            Array.Copy(payload, 0, b, 36, payload.Length);

            return b;
        }

        /// <summary>
        /// Reads wire bytes into the class of the header's type number: the header fields, then
        /// the payload that the header's size gives. Null where no class has that number.
        /// </summary>
        public static ZALBENOPacket Decode(byte[] bytes)
        {
            ZALBENOPacket packet = Create(BitConverter.ToUInt16(bytes, 2));
            if (packet != null)
            {
                packet.size = BitConverter.ToUInt16(bytes, 0);
                Array.Copy(bytes, 4, packet.mac, 0, 6);
                packet.SetPayload(bytes.Skip(36).Take(packet.size - 36).ToArray());
            }

            return packet;
        }
    }
}
