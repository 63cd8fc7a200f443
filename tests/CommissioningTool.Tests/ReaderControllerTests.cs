using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Commissioning_Tool;
using ReaderStandIn;
using Xunit;

namespace CommissioningTool.Tests
{
    /// <summary>ReaderController against a reader stand-in over loopback, and the rules it rests on.</summary>
    public class ReaderControllerTests
    {
        /// <summary>
        /// Two hex characters per byte, so an odd last character is dropped: "0A1" gives just 0x0A.
        /// </summary>
        static byte[] Hex(string text)
        {
            return Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// UdpClient.Receive throws a SocketException after 3 s without a datagram, which fails the
        /// test instead of hanging it.
        /// </summary>
        static byte[] Receive(UdpClient udp)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            udp.Client.ReceiveTimeout = 3000;
            return udp.Receive(ref from);
        }

        /// <summary>Discover by unicast, then gather E0/E1/E3 as the main window does.</summary>
        static ReaderController Discover(string address, UdpClient udp)
        {
            udp.Send(new byte[] { 0, 1, 0, 0xF6 }, 4, new IPEndPoint(IPAddress.Parse(address), 30718));
            var controller = new ReaderController(address, udp);
            // The first reply is the discover reply. The loop then handles further replies until
            // ProcessUDPPacket returns true, and a missing reply ends it through Receive's
            // time-out.
            controller.ProcessUDPPacket(Receive(udp));
            controller.GatherReaderInfo();
            while (!controller.ProcessUDPPacket(Receive(udp)))
            {
            }
            return controller;
        }

        [Fact]
        public void FirmwareUpdateSendsEveryRecordAndTheReaderComesBackWithTheNewVersion()
        {
            string address;
            Reader reader = StandIns.StartReader("00:18:C8:00:00:03", "P3", out address);
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var announcements = new UdpClient())
            {
                // Bound before the update starts, with address reuse, so the frame the reader
                // sends on port 30652 after its restart is caught; byte 3 of that frame is checked
                // below.
                announcements.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                announcements.Client.Bind(new IPEndPoint(IPAddress.Any, 30652));
                try
                {
                    ReaderController controller = Discover(address, udp);
                    Assert.True(controller.InitiateServerModeConnection());
                    Assert.True(StandIns.WaitFor(controller.GetFreescaleVersion, 3000));
                    Assert.Equal("42.15", controller.coldfireFirmwareVersion);

                    // 16 records: the load control frame carries 0x10 as its count
                    var file = new UpdateFirmware.UpdateFile();
                    // Each record is "S113", a four-digit address stepping by 16 (0000, 0010 …
                    // 00F0), 16 data bytes and a final byte of i + 0x20; for i = 1 that is
                    // "S1130010…21".
                    file.SRecords = Enumerable.Range(0, 16).Select(i => "S113" + (i * 16).ToString("X4") + "00112233445566778899AABBCCDDEEFF" + (i + 0x20).ToString("X2")).ToArray();
                    file.RecordCount = file.SRecords.Length;
                    Assert.True(controller.StartFirmwareUpdate(file, false, 1));
                    Assert.True(StandIns.WaitFor(() => controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE
                        || controller.GetUpdateStatus().status == ReaderController.UpdateStatus.ERROR, 15000));
                    Assert.Equal(ReaderController.UpdateStatus.COMPLETE, controller.GetUpdateStatus().status);
                    Assert.Equal(file.SRecords, reader.Records);

                    Assert.Equal(0xF7, Receive(announcements)[3]);
                    Assert.True(StandIns.WaitFor(() => controller.InitiateServerModeConnection() && controller.GetFreescaleVersion(), 5000));
                    Assert.Equal("42.16", controller.coldfireFirmwareVersion);
                }
                finally
                {
                    reader.Stop();
                }
            }
        }

        [Fact]
        public void PingRequestReportsTheReadersPingResult()
        {
            string address;
            Reader reader = StandIns.StartReader("00:18:C8:00:00:04", "P4", out address);
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                try
                {
                    var controller = new ReaderController(address, udp);
                    var results = new List<string>();
                    // The reader's single reply is handled by ProcessUDPPacket, which must call
                    // the callback exactly once with the summary line.
                    controller.StartPingRequest("127.0.0.1", 2, false, results.Add);
                    controller.ProcessUDPPacket(Receive(udp));
                    Assert.StartsWith("Results: (2/2) received", results.Single());
                }
                finally
                {
                    reader.Stop();
                }
            }
        }

        [Fact]
        public void SecuritySettingsWithA16ByteKeySendThatKeyAndItsLength()
        {
            string address;
            Reader reader = StandIns.StartReader("00:18:C8:00:00:06", "P3", out address);
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                try
                {
                    var controller = new ReaderController(address, udp);
                    var settings = new ReaderController.SetSecurityParams
                    {
                        EncryptionSetting = 1,
                        EncryptionKey = "0102030405060708090A0B0C0D0E0F10",
                        KeyLength = ReaderController.SetSecurityParams.AESKeyLength.AES_16_BYTE_KEY,
                        Password = "F0F1F2F3"
                    };
                    Assert.True(controller.SetSecuritySettings(settings, false));
                    Assert.True(StandIns.WaitFor(() => reader.Setup1[4] == 1, 3000));
                    Assert.Equal(16, reader.Setup1[53]);
                    Assert.Equal(Hex(settings.EncryptionKey), reader.Setup1.Skip(5).Take(16));
                }
                finally
                {
                    reader.Stop();
                }
            }
        }

        [Theory]
        [InlineData("1002011B", "1002011B002E")]
        [InlineData("1002011353301041420D", "100201135330100141420D014A")]
        [InlineData("1002011341100D", "100201134110010D0085")]
        [InlineData("1002011510", "1002011510010039")]
        [InlineData("100201F00D", "100201F00D011001")]
        [InlineData("1002011105101000", "10020111051001100100004B")]
        public void ControlFramesPadEach0x10AfterTheHeaderAndAppendTheByteSum(string frame, string sent)
        {
            var controller = new ReaderController("127.0.0.1", null);
            // Worked case, row 2: the 0x10 in the body gets 0x01 after it. The sum
            // 0x10+0x02+0x01+0x13+0x53+0x30+0x10+0x01+0x41+0x42+0x0D = 0x14A is appended as 01 4A,
            // counting the padding. The leading 0x10 is not padded, and in row 5 the sum's own
            // 0x10 byte (0x110 → 01 10) is padded too.
            Assert.Equal(sent, BitConverter.ToString((byte[])Private.Call(controller, "CheckFormatAndChecksum", Hex(frame))).Replace("-", ""));
        }

        [Theory]
        [InlineData('P', '3', 0x42, 0, "RC03", false, false)]
        [InlineData('P', '3', 0x39, 0, "RC03", true, false)]
        [InlineData('P', '4', 0x42, 0, "RC04", false, false)]
        [InlineData('B', '1', 0x42, 3, "IPBR", false, true)]
        [InlineData('B', '2', 0x42, 0, "IPBR?", false, false)]
        [InlineData('P', '1', 0x42, 0, "RC01*", false, false)]
        [InlineData('X', '1', 0x42, 0, "unkn", false, false)]
        public void DiscoverReplyGivesModelVersionAndAddresses(char family, char model, byte major, byte doors, string deviceType, bool classic, bool bridgeV1)
        {
            var reply = new byte[43];
            reply[3] = 0xF7;
            reply[4] = 8;
            reply[6] = 0x07;
            reply[7] = major;
            reply[8] = (byte)family;
            reply[9] = (byte)model;
            new byte[] { 10, 1, 2, 3, 10, 1, 2, 254, 0x00, 0x18, 0xC8, 0xAB, 0xCD, 0xEF }.CopyTo(reply, 16);
            reply[42] = doors;
            var controller = new ReaderController("10.1.2.3", null);
            controller.ProcessUDPPacket(reply);
            Assert.Equal(deviceType, controller.deviceType);
            Assert.Equal(classic, controller.isRC03Classic);
            Assert.Equal(bridgeV1, controller.isIPBR_V1);
            Assert.Equal(doors == 3 ? 3 : 0, controller.ipbrDoorCount);
            Assert.Equal(((major >> 4) * 10 + (major & 15)) + ".07", controller.coldfireFirmwareVersion);
            Assert.Equal("255.255.255.0", controller.subNetMask);
            Assert.Equal("10.1.2.3", controller.staticIPFallback);
            Assert.Equal("10.1.2.254", controller.gatewayAddress);
            Assert.Equal("00:18:C8:AB:CD:EF", controller.macAddress);
        }

        [Fact]
        public void SettingsRepliesAreParsedAndShortOnesIgnored()
        {
            var controller = new ReaderController("10.1.2.3", null);
            // Layout of the first settings reply: IP at 4–7, mode at 23, server port little-endian
            // at 24–25 (0x2711 = 10001), client port at 74–75 (0xD8ED = 55533), remote IP at 76–79
            // and the DHCP flag at 118.
            var d0 = new byte[122];
            d0[3] = 0xD0;
            new byte[] { 10, 9, 8, 7 }.CopyTo(d0, 4);
            d0[23] = 1;
            d0[24] = 0x11; d0[25] = 0x27;
            d0[74] = 0xED; d0[75] = 0xD8;
            new byte[] { 127, 0, 0, 1 }.CopyTo(d0, 76);
            d0[118] = 1;
            // One byte short of the 122 is ignored, leaving every field unset.
            controller.ProcessUDPPacket(d0.Take(121).ToArray());
            Assert.Null(controller.staticIPFallback);
            controller.ProcessUDPPacket(d0);
            Assert.Equal(new object[] { "10.9.8.7", (byte)1, (ushort)10001, (ushort)55533, "127.0.0.1", true },
                new object[] { controller.staticIPFallback, controller.controllerMode, controller.serverPort, controller.clientPort, controller.remoteHostIP, controller.dhcpEnabled });

            controller.ProcessUDPPacket(new byte[] { 0, 1, 0, 0xD1, 1 });
            Assert.True(controller.encryptionEnabled);

            var d3 = new byte[105];
            d3[3] = 0xD3;
            System.Text.Encoding.ASCII.GetBytes("host.test").CopyTo(d3, 4);
            d3[104] = 7;
            controller.ProcessUDPPacket(d3);
            // The host name field is NUL-padded up to the ARP timeout at byte 104, hence TrimEnd.
            Assert.Equal("host.test", controller.remoteHostName.TrimEnd('\0'));
            Assert.Equal(7, controller.arpCacheTimeout);
        }

        [Theory]
        [InlineData("255.255.255.0", 8)]
        [InlineData("255.255.0.0", 16)]
        [InlineData("255.255.255.252", 2)]
        [InlineData("255.0.0.0", 24)]
        public void SubnetMaskIsSentAsHostBitCount(string mask, byte hostBits)
        {
            Assert.Equal(hostBits, new ReaderController("10.1.2.3", null).ParseSubnet_To_SubnetBits(mask));
        }

        [Theory]
        [InlineData("F0F1F2F3", "F0F1F2F3")]
        [InlineData("", "")]
        [InlineData("0aFf1", "0AFF")]
        [InlineData("UPDATE_PASSWORD_PLACEHOLDER", "00DA00000000000000AC0000DE")]
        public void HexTextGivesTwoCharactersAByteAndNeverThrows(string text, string bytes)
        {
            // Pairs are read case-insensitively, an odd last character is dropped, and the last
            // row shows that text with non-hex characters still gives bytes without throwing.
            Assert.Equal(bytes, BitConverter.ToString(Common.Utility.String_To_ByteArray(text)).Replace("-", ""));
        }
    }
}
