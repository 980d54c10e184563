// Replacement for the media centre's event client library: sends the event protocol's UDP
// packets, each a 32-byte header and its payload, to the media centre's event server.
namespace XBMC
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    [Flags]
    public enum ButtonFlagsType
    {
        BTN_USE_NAME = 0x01,
        BTN_DOWN = 0x02,
        BTN_UP = 0x04,
        BTN_USE_AMOUNT = 0x08,
        BTN_QUEUE = 0x10,
        BTN_NO_REPEAT = 0x20,
        BTN_VKEY = 0x40,
        BTN_AXIS = 0x80
    }

    public class EventClient
    {
        private const int PacketBye = 0x02;
        private const int PacketButton = 0x03;
        private const int PacketNotification = 0x07;

        private static readonly Random TokenSource = new Random();

        private IPEndPoint _endPoint;
        private int _token;
        private UdpClient _udpClient;

        public bool Connected
        {
            get { return _udpClient != null; }
        }

        public void Connect(string address, int port)
        {
            _endPoint = new IPEndPoint(Dns.GetHostAddresses(address)[0], port);
            _udpClient = new UdpClient(_endPoint.AddressFamily);
            _token = TokenSource.Next();
        }

        public void Disconnect()
        {
            _udpClient.Close();
            _udpClient = null;
        }

        public void SendButton(string button, string deviceMap, ButtonFlagsType flags)
        {
            flags |= ButtonFlagsType.BTN_USE_NAME;
            if ((flags & (ButtonFlagsType.BTN_DOWN | ButtonFlagsType.BTN_UP)) == 0)
                flags |= ButtonFlagsType.BTN_DOWN;

            var payload = new List<byte>();
            payload.AddRange(BigEndian(0, 2));
            payload.AddRange(BigEndian((int) flags, 2));
            payload.AddRange(BigEndian(0, 2));
            payload.AddRange(Text(deviceMap));
            payload.AddRange(Text(button));
            Send(PacketButton, payload);
        }

        public void SendNotification(string caption, string message)
        {
            var payload = new List<byte>();
            payload.AddRange(Text(caption));
            payload.AddRange(Text(message));
            // No icon (type 0), then four reserved bytes.
            payload.AddRange(new byte[5]);
            Send(PacketNotification, payload);
        }

        public void SendBye()
        {
            Send(PacketBye, new List<byte>());
        }

        private void Send(int packetType, List<byte> payload)
        {
            var packet = new List<byte>(Encoding.ASCII.GetBytes("XBMC")) {2, 0};
            packet.AddRange(BigEndian(packetType, 2));
            packet.AddRange(BigEndian(1, 4));
            packet.AddRange(BigEndian(1, 4));
            packet.AddRange(BigEndian(payload.Count, 2));
            packet.AddRange(BigEndian(_token, 4));
            packet.AddRange(new byte[10]);
            packet.AddRange(payload);
            _udpClient.Send(packet.ToArray(), packet.Count, _endPoint);
        }

        private static byte[] BigEndian(int value, int size)
        {
            var bytes = new byte[size];
            for (var i = 0; i < size; i++)
                bytes[i] = (byte) (value >> (8 * (size - 1 - i)));
            return bytes;
        }

        private static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text + "\0");
        }
    }
}
