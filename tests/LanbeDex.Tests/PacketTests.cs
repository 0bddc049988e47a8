/*
 * Checks the packet classes against hand-built wire bytes. Requests must encode the header and
 * payload at the documented offsets under their own type number. Replies must decode into the
 * class registered for the header's number, and unregistered numbers must give null.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;
using ZALBENO;

namespace LanbeDex.Tests
{
    public class PacketTests
    {
        private static readonly byte[] Mac = { 0xD0, 0x5A, 0x1B, 0x01, 0x02, 0x03 };

        /// <summary>
        /// Wire bytes as a bulb sends them: size, type number and MAC, reserved zeros, payload.
        /// </summary>
        private static byte[] Wire(BulbToApp type, byte[] payload)
        {
            var header = new byte[36];
            // The size field counts the header too, so Decode passes every payload byte on to
            // SetPayload.
            BitConverter.GetBytes((ushort)(36 + payload.Length)).CopyTo(header, 0);
            BitConverter.GetBytes((ushort)type).CopyTo(header, 2);
            Mac.CopyTo(header, 4);
            return header.Concat(payload).ToArray();
        }

        [Fact]
        public void RequestsEncodeHeaderAndPayloadUnderTheirTypeNumber()
        {
            // 42 is the 36-byte header plus a 2-byte signed brightness and a 4-byte duration; the
            // negative brightness checks that the sign survives.
            var bytes = new ZALBENO_SetDimAbsolute { brightness = -300, duration = 1000, mac = Mac }.GetBytes();

            Assert.Equal(42, bytes.Length);
            Assert.Equal(42, BitConverter.ToUInt16(bytes, 0));
            Assert.Equal((ushort)AppToBulb.SetDimAbsolute, BitConverter.ToUInt16(bytes, 2));
            Assert.Equal(Mac, bytes.Skip(4).Take(6));
            Assert.All(bytes.Skip(10).Take(26), b => Assert.Equal(0, b));
            Assert.Equal(-300, BitConverter.ToInt16(bytes, 36));
            Assert.Equal(1000u, BitConverter.ToUInt32(bytes, 38));

            // Any request number without a registered class makes Create return null and GetBytes
            // throw, which fails the test.
            foreach (AppToBulb type in Enum.GetValues(typeof(AppToBulb)))
            {
                Assert.Equal((ushort)type, BitConverter.ToUInt16(ZALBENOPacket.Create((ushort)type).GetBytes(), 2));
            }
        }

        [Fact]
        public void RepliesDecodeIntoTheirClassAndUnknownNumbersToNull()
        {
            var payload = new byte[52];
            // Six 16-bit fields fill bytes 0-11, so the zero-padded label starts at byte 12.
            new ushort[] { 43680, 65535, 32768, 3500, 7, 1 }.SelectMany(BitConverter.GetBytes).ToArray().CopyTo(payload, 0);
            Encoding.UTF8.GetBytes("Kitchen").CopyTo(payload, 12);

            var status = Assert.IsType<ZALBENO_LightStatus>(ZALBENOPacket.Decode(Wire(BulbToApp.LightStatus, payload)));
            Assert.Equal(Mac, status.mac);
            Assert.Equal((43680, 65535, 32768, 3500, 7, 1), (status.hue, status.saturation, status.brightness, status.kelvin, status.dim, status.power));
            Assert.Equal("Kitchen", status.bulb_label.TrimEnd('\0'));

            var info = Assert.IsType<ZALBENO_Info>(ZALBENOPacket.Decode(Wire(BulbToApp.Info, new ulong[] { 10, 20, 30 }.SelectMany(BitConverter.GetBytes).ToArray())));
            Assert.Equal((10ul, 20ul, 30ul), (info.time, info.uptime, info.downtime));

            // Port bytes 0x74 0xDC read little-endian give 0xDC74, which is 56436.
            var gateway = Assert.IsType<ZALBENO_PanGateway>(ZALBENOPacket.Decode(Wire(BulbToApp.PanGateway, new byte[] { 1, 0x74, 0xDC, 0, 0 })));
            Assert.Equal((SERVICE.UDP, 56436u), (gateway.service, gateway.port));

            // Built by GetBytes rather than Wire, so this round-trips the class's own encoding.
            var version = Assert.IsType<ZALBENO_VersionState>(ZALBENOPacket.Decode(new ZALBENO_VersionState { bulb_vendor = 1, bulb_product = 2, bulb_version = 3 }.GetBytes()));
            Assert.Equal((1u, 2u, 3u), (version.bulb_vendor, version.bulb_product, version.bulb_version));

            // PowerState has no class in the type table, so Create, and with it Decode, returns
            // null.
            Assert.Null(ZALBENOPacket.Decode(Wire(BulbToApp.PowerState, new byte[2])));
        }
    }
}
