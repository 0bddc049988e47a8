using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZALBENO
{
    /// <summary>
    /// Finds the bulbs on the network and keeps their state from the replies they send.
    /// </summary>
    public class ZALBENONetwork
    {
        /// <summary>
        /// Where discovery is sent: the broadcast address of the bulbs' network.
        /// </summary>
        public IPAddress BroadcastAddress = IPAddress.Broadcast;

        public NetworkState State = NetworkState.UnInitialized;

        /// <summary>
        /// Replaced by a copy on every new bulb, so a reader's foreach never sees it change.
        /// </summary>
        public List<ZALBENOBulb> bulbs = new List<ZALBENOBulb>();

        private UdpClient socket;

        /// <summary>
        /// Opens the socket, starts receiving and sends discovery (no bulb is known yet). Returns
        /// at once: the replies arrive on the receiving thread.
        /// </summary>
        public void Start()
        {
            State = NetworkState.Discovery;
            socket = new UdpClient(0) { EnableBroadcast = true };
            new Thread(Receive) { IsBackground = true }.Start();
            Inventory();
            State = NetworkState.Initialized;
        }

        /// <summary>
        /// Discovery again, for new bulbs, and the state of each known bulb.
        /// </summary>
        public void Inventory()
        {
            Send(new ZALBENO_GetPanGateway(), new IPEndPoint(BroadcastAddress, 56700));
            foreach (var bulb in bulbs)
            {
                Send(new ZALBENO_GetLightState(), bulb);
            }
        }

        public void SetBulbValues(UInt16 hue, UInt16 saturation, UInt16 brightness, UInt16 kelvin, UInt32 transition, ZALBENOBulb bulb)
        {
            Send(new ZALBENO_SetLightColor { hue = hue, saturation = saturation, brightness = brightness, kelvin = kelvin, transition = transition }, bulb);
        }

        private void Send(ZALBENOPacket packet, ZALBENOBulb bulb)
        {
            packet.mac = bulb.BulbMac;
            Send(packet, bulb.BulbEndpoint);
        }

        private void Send(ZALBENOPacket packet, IPEndPoint endpoint)
        {
            byte[] bytes = packet.GetBytes();
            socket.Send(bytes, bytes.Length, endpoint);
        }

        private void Receive()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = null;
                    ZALBENOPacket packet = ZALBENOPacket.Decode(socket.Receive(ref sender));
                    if (packet == null)
                    {
                        continue;
                    }

                    ZALBENOBulb bulb = bulbs.Find(x => x.BulbMac.SequenceEqual(packet.mac));
                    if (packet is ZALBENO_PanGateway gateway && bulb == null)
                    {
                        bulb = new ZALBENOBulb { BulbMac = packet.mac, BulbEndpoint = new IPEndPoint(sender.Address, (int)gateway.port) };
                        bulbs = new List<ZALBENOBulb>(bulbs) { bulb };
                        Send(new ZALBENO_GetLightState(), bulb);
                    }
                    else if (packet is ZALBENO_LightStatus status && bulb != null)
                    {
                        // The label field is 32 bytes, padded with '\0'.
                        bulb.Label = status.bulb_label.TrimEnd('\0');
                        bulb.Hue = status.hue;
                        bulb.Saturation = status.saturation;
                        bulb.Brightness = status.brightness;
                        bulb.Kelvin = status.kelvin;
                        bulb.Dim = (Int16)status.dim;
                    }
                }
            }
            catch (SocketException)
            {
                State = NetworkState.UnInitialized;
            }
        }
    }
}
