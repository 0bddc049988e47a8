// Stands in for ZALBENO bulbs on the network (a device, not rebuilt here): one bulb per label
// given as an argument, answering on UDP port 56700 through the project's own packet classes.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ZALBENO;

// Each bulb's state is the LightStatus it answers with; its MAC is in that packet's header.
var bulbs = args.Select((label, i) => new ZALBENO_LightStatus { bulb_label = label, brightness = 65535, kelvin = 3500, mac = new byte[] { 0xD0, 0x5A, 0x1B, 0, 0, (byte)(i + 1) } }).ToList();
using var socket = new UdpClient(56700);
Console.WriteLine("Bulb stand-in listening on UDP port 56700: " + string.Join(", ", args));

while (true)
{
    IPEndPoint sender = null;
    ZALBENOPacket request = ZALBENOPacket.Decode(socket.Receive(ref sender));
    if (request == null)
    {
        continue;
    }

    // The bulb that the target MAC names, or every bulb where the target MAC is all zero.
    var named = bulbs.Where(b => request.mac.All(x => x == 0) || b.mac.SequenceEqual(request.mac)).ToList();
    if (request is ZALBENO_GetPanGateway)
    {
        foreach (var bulb in bulbs)
        {
            Reply(new ZALBENO_PanGateway { service = SERVICE.UDP, port = 56700, mac = bulb.mac });
        }
    }
    else if (request is ZALBENO_GetLightState)
    {
        named.ForEach(Reply);
    }
    else if (request is ZALBENO_SetLightColor color)
    {
        foreach (var bulb in named)
        {
            bulb.hue = color.hue;
            bulb.saturation = color.saturation;
            bulb.brightness = color.brightness;
            bulb.kelvin = color.kelvin;
            Console.WriteLine($"{bulb.bulb_label} set to H:{bulb.hue} S:{bulb.saturation} B:{bulb.brightness} K:{bulb.kelvin} over {color.transition} ms");
        }
    }

    void Reply(ZALBENOPacket reply)
    {
        byte[] bytes = reply.GetBytes();
        socket.Send(bytes, bytes.Length, sender);
    }
}
