using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace libAnalogway.Connection
{
    /// <summary>Wake-on-LAN: sends magic packets for macAddress.</summary>
    public static class WoL
    {
        /// <summary>
        /// Where set, as "address" or "address:port", this setting replaces the address (and port)
        /// that the caller gives, so that runs and tests wake this machine instead of broadcasting.
        /// </summary>
        public const string TargetSetting = "ANALOGWAY_WOL_TARGET";

        public static string macAddress = "";

        /// <summary>Sends count magic packets: six 0xFF bytes, then the MAC address sixteen times.</summary>
        public static void WakeUp(string address, ushort port, ushort count)
        {
            string hex = macAddress.Replace(":", "").Replace("-", "").Replace(".", "").Trim();
            if (hex.Length != 12 || !long.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _))
            {
                AnalogwayInterface.Log("WoL: not a MAC address: " + macAddress);
                return;
            }
            var packet = new byte[102];
            for (int i = 0; i < 6; i++)
                packet[i] = 0xFF;
            for (int i = 6; i < packet.Length; i++)
                packet[i] = Convert.ToByte(hex.Substring((i - 6) % 6 * 2, 2), 16);

            string target = Environment.GetEnvironmentVariable(TargetSetting);
            if (!string.IsNullOrEmpty(target))
            {
                string[] parts = target.Split(':');
                address = parts[0];
                if (parts.Length > 1)
                    port = ushort.Parse(parts[1]);
            }
            using (var udp = new UdpClient())
            {
                udp.EnableBroadcast = true;
                for (int i = 0; i < count; i++)
                    udp.Send(packet, packet.Length, new IPEndPoint(IPAddress.Parse(address), port));
            }
            AnalogwayInterface.Log("WoL: " + count + " packets for " + macAddress + " to " + address + ":" + port);
        }
    }
}
