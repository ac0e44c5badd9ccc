// Stand-in for the radios of a network, which this machine lacks: it plays the devices listed in
// a text file, answering the finder's searches on UDP 5678 (5.8 & 4.9 GHz) and 31113
// (2400 & 900 MHz) and taking its IP changes, by broadcast to 127.255.255.255.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace devices
{
    class Device
    {
        public string Kind;
        public byte[] Mac;
        public string[] Fields;
    }

    static class Program
    {
        static readonly IPAddress Broadcast = IPAddress.Parse("127.255.255.255");
        static readonly DateTime Started = DateTime.Now;

        /// <summary>
        /// Lines of the file: aw MAC IP identity version ID, or
        /// xtr MAC IP netmask gateway HTTP-port password.
        /// </summary>
        static void Main(string[] args)
        {
            List<Device> devices = File.ReadAllLines(args[0])
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(parts => parts.Length > 2)
                .Select(parts => new Device
                {
                    Kind = parts[0],
                    Mac = parts[1].Split(':').Select(b => Convert.ToByte(b, 16)).ToArray(),
                    Fields = parts.Skip(2).ToArray()
                })
                .ToList();

            UdpClient aw = Listen(5678);
            UdpClient xtr = Listen(31113);
            aw.BeginReceive(ar => AWReceive(aw, ar, devices), null);
            xtr.BeginReceive(ar => xTRReceive(xtr, ar, devices), null);
            Console.WriteLine("Playing {0} devices; Ctrl+C stops.", devices.Count);
            Thread.Sleep(Timeout.Infinite);
        }

        static UdpClient Listen(int port)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, port));
            udp.EnableBroadcast = true;
            return udp;
        }

        /// <summary>
        /// A search is 4 zero bytes; each aw device answers from its own IP.
        /// </summary>
        static void AWReceive(UdpClient udp, IAsyncResult ar, List<Device> devices)
        {
            IPEndPoint from = null;
            byte[] packet = udp.EndReceive(ar, ref from);
            if (packet.Length == 4 && packet.All(b => b == 0))
            {
                foreach (Device device in devices.Where(d => d.Kind == "aw"))
                {
                    using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Parse(device.Fields[0]), 0)))
                    {
                        sender.EnableBroadcast = true;
                        byte[] reply = AWReply(device);
                        sender.Send(reply, reply.Length, new IPEndPoint(Broadcast, 5678));
                    }
                    Console.WriteLine("5678: search from {0}, {1} answers", from, device.Fields[0]);
                }
            }
            udp.BeginReceive(next => AWReceive(udp, next, devices), null);
        }

        /// <summary>
        /// A 4 byte header, then fields of type, big-endian length and value: MAC, identity,
        /// version, platform, uptime in seconds, software ID.
        /// </summary>
        static byte[] AWReply(Device device)
        {
            uint uptime = (uint)(DateTime.Now - Started).TotalSeconds;
            byte[][] values =
            {
                device.Mac,
                Encoding.ASCII.GetBytes(device.Fields[1]),
                Encoding.ASCII.GetBytes(device.Fields[2]),
                Encoding.ASCII.GetBytes("stand-in"),
                BitConverter.GetBytes(uptime),
                Encoding.ASCII.GetBytes(device.Fields[3])
            };
            byte[] types = { 1, 5, 7, 8, 10, 11 };
            List<byte> reply = new List<byte> { 0, 0, 0, 0 };
            for (int j = 0; j < values.Length; j++)
            {
                reply.AddRange(new byte[] { 0, types[j], (byte)(values[j].Length >> 8), (byte)values[j].Length });
                reply.AddRange(values[j]);
            }
            return reply.ToArray();
        }

        /// <summary>
        /// "!Q" is answered by every xtr device with "!R"; "!S" for one of its MACs with the right
        /// password changes that device, which answers "!K". Anything else is ignored.
        /// </summary>
        static void xTRReceive(UdpClient udp, IAsyncResult ar, List<Device> devices)
        {
            IPEndPoint from = null;
            byte[] packet = udp.EndReceive(ar, ref from);
            string kind = packet.Length >= 21 ? Encoding.ASCII.GetString(packet, 0, 2) : "";
            if (kind == "!Q")
            {
                foreach (Device device in devices.Where(d => d.Kind == "xtr"))
                {
                    SendxTR(udp, "!R", device);
                    Console.WriteLine("31113: search from {0}, {1} answers", from, device.Fields[0]);
                }
            }
            else if (kind == "!S")
            {
                Device device = devices.FirstOrDefault(d => d.Kind == "xtr" && d.Mac.SequenceEqual(packet.Skip(2).Take(6)));
                string password = Encoding.ASCII.GetString(packet, 21, Math.Min(35, packet.Length - 21)).Split('\0')[0];
                if (device != null && password == device.Fields[4])
                {
                    device.Fields[0] = new IPAddress(packet.Skip(8).Take(4).ToArray()).ToString();
                    device.Fields[2] = new IPAddress(packet.Skip(12).Take(4).ToArray()).ToString();
                    device.Fields[1] = new IPAddress(packet.Skip(16).Take(4).ToArray()).ToString();
                    device.Fields[3] = packet[20].ToString();
                    SendxTR(udp, "!K", device);
                    Console.WriteLine("31113: change from {0}, {1} takes it", from, device.Fields[0]);
                }
            }
            udp.BeginReceive(next => xTRReceive(udp, next, devices), null);
        }

        /// <summary>
        /// 56 bytes: kind, MAC at 2, IP at 8, gateway at 12, netmask at 16, HTTP port at 20.
        /// </summary>
        static void SendxTR(UdpClient udp, string kind, Device device)
        {
            byte[] packet = new byte[56];
            Encoding.ASCII.GetBytes(kind).CopyTo(packet, 0);
            device.Mac.CopyTo(packet, 2);
            IPAddress.Parse(device.Fields[0]).GetAddressBytes().CopyTo(packet, 8);
            IPAddress.Parse(device.Fields[2]).GetAddressBytes().CopyTo(packet, 12);
            IPAddress.Parse(device.Fields[1]).GetAddressBytes().CopyTo(packet, 16);
            packet[20] = byte.Parse(device.Fields[3]);
            udp.Send(packet, packet.Length, new IPEndPoint(Broadcast, 31113));
        }
    }
}
