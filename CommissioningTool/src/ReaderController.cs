/*
 * Talks to one reader device on the network: it parses configuration replies that arrive over UDP,
 * sends configuration query and set frames, and opens per-door TCP control connections to read
 * firmware versions and push firmware records. GatherReaderInfo starts a chain in which each reply
 * passed to ProcessUDPPacket triggers the next query. The parsed values land in public fields that
 * SetOperatingMode and the setters send back. A discovery reply must be processed before
 * SetNetworkSettingsOverUDP, and a Setup0 reply supplies serverPort, from which the door control
 * ports are derived. Firmware update, ping and reconnect polling all run on one shared background
 * thread slot, and every TCP receive uses one shared read buffer.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace Commissioning_Tool
{
    /// <summary>
    /// One instance stands for the device at ipAddress; its fields cache that device's settings
    /// between the query and set calls.
    /// </summary>
    public class ReaderController
    {
        /// <summary>
        /// Command codes that go at byte 3 of configuration frames. The query forms go out over UDP
        /// in the four-byte cmdQuery arrays, and the set forms are written to the TCP config port.
        /// </summary>
        private enum eConfigCmd : byte
        {
            eDiscoverQuery = 0xF6,
            eSetup0Query = 0xE0,
            eSetup1Query = 0xE1,
            eSetup3Query = 0xE3,
            eSetup0Set = 0xC0,
            eSetup3Set = 0xC3,
        };

        /// <summary>
        /// ProcessUDPPacket reads one of these codes from byte 3 of each incoming datagram to
        /// choose a parser. ePingResponse also has an entry in GetMessageLength.
        /// </summary>
        private enum eConfigRsp : byte
        {
            eDiscoverResponse = 0xF7,
            eSetup0Response = 0xD0,
            eSetup1Response = 0xD1,
            eSetup3Response = 0xD3,
            eSetup0Confirm = 0xB0,
            eSetup3Confirm = 0xB3,
            ePingResponse = 0xF2
        };

        /// <summary>
        /// Codes found at byte 3 of control-port replies. GetMessageLength maps each code to a
        /// total frame length. The update routines treat eAck as success and eNak, eReject and
        /// eUnsupported as failure.
        /// </summary>
        private enum eControlRsp : byte
        {
            eAck = 0x01,
            eNak = 0x02,
            eReject = 0x03,
            eUnsupported = 0x04,
            eLoadControl = 0x11,
            eGetFreescaleVersion = 0x1B,
            eAsyncReport = 0xCB,
            eGetMicrocodeVersion = 0xF0
        };

        /// <summary>
        /// Frame sizes in bytes for the matching eControlRsp codes; they are the same values
        /// GetMessageLength returns.
        /// </summary>
        private enum eControlRspSize : byte
        {
            eAck = 6,
            eNak = 6,
            eReject = 6,
            eUnsupported = 6,
            eLoadControl = 15,
            eGetFreescaleVersion = 12,
            eAsyncReport = 30,
            eGetMicrocodeVersion = 10
        };

        /// <summary>
        /// StartPollForServerModeReconnect sets WAIT_FOR_RECONNECT, and its thread then moves to
        /// DEVICE_RECONNECTED or ERROR. UpdateFirmwareThread moves from NOT_STARTED to TX_UPDATE
        /// and then to COMPLETE or ERROR.
        /// </summary>
        public enum UpdateStatus
        {
            NOT_STARTED = 0,
            WAIT_FOR_RECONNECT,
            DEVICE_RECONNECTED,
            TX_UPDATE,
            COMPLETE,
            ERROR
        }

        /// <summary>
        /// GetUpdateStatus returns this struct by value, so a caller holds a copy and must poll
        /// again to see changes made by the update thread.
        /// </summary>
        public struct UpdateState
        {
            public UpdateStatus status;         // status of the update
            /// <summary>
            /// SendNextRecord increments this before each send, so it counts records attempted;
            /// dividing it by totalRecordCount gives progress, e.g. 150 of 300 is half.
            /// </summary>
            public Int32 currentRecordCount;    // record number being transfered
            public Int32 totalRecordCount;      // total number of record
            /// <summary>
            /// When true, UpdateFirmwareThread first sleeps ten seconds and SendLoadControl sets
            /// the 0x80 bit of its fifth byte.
            /// </summary>
            public Boolean updateCoprocessor;   // state of the transfer
            public UpdateFirmware.UpdateFile updateFile;    // update file
        }

        /// <summary>
        /// Input to SetSecuritySettings. EncryptionKey and Password are converted with
        /// String_To_ByteArray, and KeyLength decides whether 16 or 32 key bytes are placed in the
        /// frame.
        /// </summary>
        public struct SetSecurityParams
        {
            public enum AESKeyLength
            {
                AES_16_BYTE_KEY = 0,
                AES_32_BYTE_KEY = 1,
            };

            public byte EncryptionSetting;
            public string EncryptionKey;
            public AESKeyLength KeyLength;
            public string Password;
        };

        public struct SetCommunicationsParams
        {
            public string StaticIP;
            public string Subnet;
            public string GatewayIP;
            public Byte LineInterfaceMode;
            public Byte PortSpeed;
            public Byte KeepAlive;
            public Byte ControllerMode;
            public UInt16 ServerPort;
            public Byte KeypadConfig;
            public UInt16 ClientPort;
            public string RemoteHostIP;
            public string DnsIP;
            public UInt16 PacketTimeout;
            public Boolean DhcpEnabled;
            public UInt16 ReconnectTimeout;
            public string Password;
        };

        /// <summary>
        /// Input to SetNetworkSettingsOverUDP, the only setter that goes out as a UDP broadcast
        /// instead of over the TCP config port. Its Port is written high byte first.
        /// </summary>
        public struct SetNetworkingParams
        {
            public string StaticIP;
            public Boolean DhcpEnabled;
            public string GatewayIP;
            public string Subnet;
            public UInt16 Port;
            public string Password;
        };

        /// <summary>
        /// Input to SetRemoteHostSettings; the host name fills a fixed 100-byte field.
        /// </summary>
        public struct SetRemoteHostParams
        {
            public string RemoteHostName;
            public Byte ARPCacheTimeout;
            public string Password;
        };

        /// <summary>
        /// Values cached from device replies. ProcessDiscoveryResponse fills the type, firmware
        /// version, MAC, gateway, subnet and staticIPFallback, and ProcessCommunicationsSettings
        /// fills the line, port and timeout values. ipAddress is the target of every UDP query and
        /// every TCP connection.
        /// </summary>
        public string ipAddress;
        public string deviceType;
        public UInt16 ipbrDoorCount;
        public string subNetMask;
        public string coldfireFirmwareVersion;
        public string coprocessorFirmwareVersion;
        public string coprocessorFirmwareVersion2;
        public string coprocessorFirmwareVersion3;
        public string bleFirmwareVersion;
        public string macAddress;
        public string gatewayAddress;
        public string staticIPFallback;
        public Byte lineInterfaceMode;
        public Byte portSpeed;
        public Byte keepAlive;
        public Byte controllerMode;
        /// <summary>
        /// Base TCP port for control connections: door 1 uses it, and doors 2 and 3 use the next
        /// two ports. It stays 0 until a Setup0 reply has been processed.
        /// </summary>
        public UInt16 serverPort;
        public Boolean hasKeypad;
        public Byte keypadConfig;
        public UInt16 clientPort;
        public string remoteHostIP;
        public string dnsIP;
        public UInt16 ipPacketTimeout;
        public Boolean dhcpEnabled;
        public UInt16 reconnectTimeout;
        public string remoteHostName;
        public Byte arpCacheTimeout;
        public Boolean encryptionEnabled;
        /// <summary>
        /// Set by ProcessDiscoveryResponse, and true only when a local adapter shares the device's
        /// subnet prefix. subnetError marks the case where no adapter matched.
        /// </summary>
        public Boolean isConfigurable;
        public Boolean subnetError;
        /// <summary>
        /// Set when an RC03 reports a major firmware version below 40. The setters and the update
        /// thread then wait 1.5 s before closing connections. Only the constructor sets it back to
        /// false.
        /// </summary>
        public Boolean isRC03Classic;
        public Boolean isIPBR_V1;

        // ping request variables
        private string pingIP;
        /// <summary>
        /// Sent as a single byte, so a value outside 0 to 255 makes Convert.ToByte throw inside
        /// GeneratePingRequest.
        /// </summary>
        private int pingCount;
        private Boolean pingContinuous;
        /// <summary>
        /// ProcessUDPPacket calls this with the formatted result whenever a ping reply arrives, so
        /// it has to be set before any ping reply comes in.
        /// </summary>
        private Action<string> pingLog;
        /// <summary>
        /// GeneratePingRequest sets this before each send, and ProcessUDPPacket clears it when the
        /// ping reply arrives; the ping loop checks it every 500 ms.
        /// </summary>
        private Boolean pingWaitResponse;

        // pending data and responses
        private Boolean gatherSettings;
        /// <summary>
        /// True while GatherReaderInfo's chain of three queries runs; each reply handler sends the
        /// next query only while this is set.
        /// </summary>
        private UdpClient udpClient;
        /// <summary>
        /// Last discovery datagram kept whole. SetNetworkSettingsOverUDP copies two of its bytes,
        /// so a discovery reply must be processed before that call.
        /// </summary>
        private Byte[] discoveryResponse;
        private Byte[] setup0Response;
        private Byte[] setup3Response;

        /// <summary>
        /// Configuration queries sent unchanged over UDP by the Query methods, with the command
        /// byte at index 3 as in every other frame.
        /// </summary>
        private byte[] cmdQueryCommunicationsSettings = { 0x00, 0x01, 0x00, 0xE0 }; // TCP packet with length and checksum equal zero
        private byte[] cmdQueryRemoteHostSettings = { 0x00, 0x01, 0x00, 0xE3 }; // TCP packet with length and checksum equal zero
        private byte[] cmdQuerySecuritySettings = { 0x00, 0x01, 0x00, 0xE1 }; // TCP packet with length and checksum equal zero
        /// <summary>
        /// Control-port queries that SendTCP_ToContrtolPort passes through CheckFormatAndChecksum.
        /// That method frames a resized copy, so these arrays keep their four bytes.
        /// GetCoprocessorVersion replaces index 2 with the door ID.
        /// </summary>
        private byte[] cmdQueryFreescaleVersion = { 0x10, 0x02, 0x01, 0x1B }; // DLE-STX-NODE-COMM
        private byte[] cmdQueryCoprocessorVersion = { 0x10, 0x02, 0x01, 0xF0 }; // DLE-STX-NODE-COMM

        // Constructor
        public ReaderController(string strIPAddress, UdpClient clientPort)
        {
            // Within this class the UdpClient is only used to send; replies reach the object
            // through ProcessUDPPacket.
            udpClient = clientPort;
            ipAddress = strIPAddress;

            deviceType = "unkn";
            isConfigurable = false;
            subnetError = false;
            gatherSettings = false;
            isRC03Classic = false;

            updateState.currentRecordCount = 0;
            updateState.totalRecordCount = 0;
            updateState.status = UpdateStatus.NOT_STARTED;

            // One 512-byte buffer serves every TCP receive and flush; its size matches
            // TcpReadBufferSize.
            tcpReadBuffer = new byte[512];
        }

        ~ReaderController()
        {
            // CloseConnections nulls each handle it closes, so after an earlier explicit call the
            // finalizer finds nothing left to close.
            CloseConnections();
        }

        /// <summary>
        /// Closes the config connection first and then the three door connections, each stream
        /// before its TcpClient. It nulls every field, so the next send opens a new connection.
        /// SendTCP_ToContrtolPort calls this on any failure, so a failure on one door also drops
        /// the other doors and the config port.
        /// </summary>
        public void CloseConnections()
        {
            // close config connect
            if (streamConfigPort != null)
            {
                streamConfigPort.Close();
                streamConfigPort = null;
            }
            if (tcpConfigPort != null)
            {
                tcpConfigPort.Close();
                tcpConfigPort = null;
            }

            // close control port
            if (streamControlPort != null)
            {
                streamControlPort.Close();
                streamControlPort = null;
            }
            if (streamControlPort2 != null)
            {
                streamControlPort2.Close();
                streamControlPort2 = null;
            }
            if (streamControlPort3 != null)
            {
                streamControlPort3.Close();
                streamControlPort3 = null;
            }

            // close control connection
            if (tcpControlPort != null)
            {
                tcpControlPort.Close();
                tcpControlPort = null;
            }
            if (tcpControlPort2 != null)
            {
                tcpControlPort2.Close();
                tcpControlPort2 = null;
            }
            if (tcpControlPort3 != null)
            {
                tcpControlPort3.Close();
                tcpControlPort3 = null;
            }
        }


        /* Initiate a transaction from the Connect tool to the MELRAVIA device
         * by opening the door server TCP port
         * to verify the server mode connection.
         *  
         * Returns: Success
         */
        private const int SERVER_MODE_CONNECTION_TIMEOUT = 1500;
        /// <summary>
        /// A null payload makes SendTCP_ToContrtolPort only open and cache the door 1 connection at
        /// serverPort, without writing anything. Success therefore means only that the TCP connect
        /// worked. The 1.5 s constant becomes the receive timeout.
        /// </summary>
        public Boolean InitiateServerModeConnection()
        {
            Boolean ret = false;

            if (SendTCP_ToContrtolPort(null, SERVER_MODE_CONNECTION_TIMEOUT, 1))
            {
                ret = true;
            }

            return ret;
        }
        
        /* Get freescale version as part of handshake
         * 
         * Returns: Success/failure
         */
        public Boolean GetFreescaleVersion()
        {
            Boolean bSuccess = false;
            // The minor version byte normally follows the major byte, at index 5.
            int resVersionOffset = 5;
            if (SendTCP_ToContrtolPort(cmdQueryFreescaleVersion, 5000, 1))
            {
                // Drains the frames pending on the door 1 stream and skips any whose command byte
                // is not eGetFreescaleVersion. If nothing has arrived yet, the loop does not run
                // and the method returns false.
                while (streamControlPort.DataAvailable)
                {
                    if (ReceiveTCPPacket_FromContrtolPort(streamControlPort) && tcpReadBuffer[3] == (byte)eControlRsp.eGetFreescaleVersion)
                    {
                        // A major byte of 0x10 is treated as followed by one extra byte, the same
                        // rule CheckFormatAndChecksum applies when sending, so the minor byte is
                        // read from index 6 instead.
                        if (tcpReadBuffer[4] == 0x10)
                        {
                            resVersionOffset++;
                        }
                        // Both bytes hold two BCD digits: a major byte of 0x12 and a minor byte of
                        // 0x34 give 12.34, and a major byte of 0x10 gives 10, with the minor taken
                        // from index 6.
                        coldfireFirmwareVersion = (((tcpReadBuffer[4] >> 4) * 10) + (tcpReadBuffer[4] & 0x0F)) + "." + (tcpReadBuffer[resVersionOffset] >> 4) + (tcpReadBuffer[resVersionOffset] & 0x0F);
                        bSuccess = true;
                        break;
                    }
                }
            }
            return bSuccess;
        }

        /* Read the control connect's door co-processor version from the TCP control port.
         *  
         * Returns: Success
         */
        public Boolean GetCoprocessorVersion(Byte doorID)
        {
            // The reply is read from the stream of the same door the query went to; the version
            // fields it fills depend on deviceType, which the discovery reply sets.
            Boolean bSuccess = false;

            byte[] cmd_version = new byte[4];
            // cmd_version refers to the same array as cmdQueryCoprocessorVersion, so the door ID
            // written next stays in that field for later calls.
            cmd_version = cmdQueryCoprocessorVersion;

            cmd_version[2] = doorID;  // Set this door ID only for co-proc version commands

            if (SendTCP_ToContrtolPort(cmd_version, 5000, doorID))
            {
                NetworkStream temp_stream = null;

                // Picks the stream that the send just cached for this door. A door ID other than 1
                // to 3 leaves it null, and the method returns false.
                switch(doorID)
                {
                    case 1:
                        temp_stream = streamControlPort;
                        break;

                    case 2:
                        temp_stream = streamControlPort2;
                        break;

                    case 3:
                        temp_stream = streamControlPort3;
                        break;
                }

                if (temp_stream != null)
                {
                    while (temp_stream.DataAvailable)
                    {
                        if (ReceiveTCPPacket_FromContrtolPort(temp_stream) && tcpReadBuffer[3] == (byte)eControlRsp.eGetMicrocodeVersion)
                        {
                            // An RC04 reply carries two versions as plain byte pairs: bytes 1, 2,
                            // 3, 4 give coprocessor 1.2 and BLE 3.4.
                            if (deviceType == "RC04")
                            {
                                coprocessorFirmwareVersion = "" + tcpReadBuffer[4] + "." + tcpReadBuffer[5];
                                bleFirmwareVersion = "" + tcpReadBuffer[6] + "." + tcpReadBuffer[7];
                            }
                            else if (deviceType == "RC03")
                            {
                                // An RC03 combines bytes 4 and 5 into the major number, so 1, 2,
                                // 3, 4 gives 12.34.
                                coprocessorFirmwareVersion = (tcpReadBuffer[4] * 10 + tcpReadBuffer[5]) + "." + tcpReadBuffer[6] + tcpReadBuffer[7];
                                bleFirmwareVersion = "N/A";
                            }
                            else
                            {
                                // Any other device type keeps one version field per door, chosen
                                // by the door ID, using the same arithmetic as RC03.
                                switch (doorID)
                                {
                                    case 1:
                                        coprocessorFirmwareVersion = (tcpReadBuffer[4] * 10 + tcpReadBuffer[5]) + "." + tcpReadBuffer[6] + tcpReadBuffer[7];
                                        break;

                                    case 2:
                                        coprocessorFirmwareVersion2 = (tcpReadBuffer[4] * 10 + tcpReadBuffer[5]) + "." + tcpReadBuffer[6] + tcpReadBuffer[7];
                                        break;

                                    case 3:
                                        coprocessorFirmwareVersion3 = (tcpReadBuffer[4] * 10 + tcpReadBuffer[5]) + "." + tcpReadBuffer[6] + tcpReadBuffer[7];
                                        break;
                                }
                            }
                            bSuccess = true;
                            break;
                        }
                    }
                }
            }

            return (bSuccess);
        }

        /* Gether information from the MELRAVIA device
         * 
         */
        public void GatherReaderInfo()
        {
            // Starts a chain driven by ProcessUDPPacket. The Setup0 reply triggers the Setup1
            // query, the Setup1 reply triggers the Setup3 query, and the Setup3 reply clears the
            // flag and makes ProcessUDPPacket return true. Each reply must be passed to
            // ProcessUDPPacket for the chain to advance.
            gatherSettings = true;
            QueryCommunicationSettings();
        }

        /* Subroutine to parse device discovery and settings response packets coming back from the
         * MELRAVIA device.
         *
         */
        public Boolean ProcessUDPPacket(Byte[] rawData)
        {
            // Byte 3 holds the reply code, so a null or shorter datagram is dropped.
            if (rawData == null || rawData.Length < 4)
            {
                return false;
            }

            // Each case first checks that the packet reaches the highest index its parser reads;
            // Setup0 needs 122 bytes because it reads up to byte 121. Shorter packets are ignored,
            // and unknown codes fall through to return false.
            switch ((eConfigRsp)rawData[3])
            {
                case eConfigRsp.eSetup1Response:
                    {
                        if (rawData.Length < 5)
                        {
                            break;
                        }
                        ProcessSecuritySettings(rawData);
                        if (gatherSettings == true)
                        {
                            QueryRemoteHostSettings();
                        }
                    }
                    break;

                case eConfigRsp.eSetup0Response:
                    {
                        if (rawData.Length < 122)
                        {
                            break;
                        }
                        ProcessCommunicationsSettings(rawData);
                        if (gatherSettings == true)
                        {
                            QuerySecuritySettings();
                        }
                    }
                    break;

                // Only the last reply of a GatherReaderInfo chain returns true; a Setup3 reply
                // outside a chain is parsed but still yields false.
                case eConfigRsp.eSetup3Response:
                    {
                        if (rawData.Length < 105)
                        {
                            break;
                        }
                        ProcessRemoteHostSettings(rawData);
                        if (gatherSettings == true)
                        {
                            gatherSettings = false;
                            return true;
                        }
                    }
                    break;

                // Discovery needs bytes up to 29 for the MAC address; byte 42, the IPBR door code,
                // is read only if present.
                case eConfigRsp.eDiscoverResponse:
                    {
                        if (rawData.Length < 30)
                        {
                            break;
                        }
                        ProcessDiscoveryResponse(rawData);
                    }
                    break;

                case eConfigRsp.ePingResponse:
                    {
                        if (rawData.Length < 16)
                        {
                            break;
                        }
                        // Counts are single bytes, and timings are big-endian 16-bit values: bytes
                        // 10 and 11 of 0x01 and 0x2C give Min = 300ms.
                        string result = "Results: (" + rawData[9] + "/" + rawData[8] + ") received, "
                            + " Min = " + ((rawData[10] << 8) | rawData[11]) + "ms, "       // Min = << 8 | LSB
                            + " Max = " + ((rawData[12] << 8) | rawData[13]) + "ms, "       // Max = << 8 | LSB
                            + " Avg = " + ((rawData[14] << 8) | rawData[15]) + "ms";        // Avg = << 8 | LSB
                        pingLog(result);
                        // Clearing the flag releases the wait loop in GeneratePingRequest.
                        pingWaitResponse = false;
                    }
                    break;
            }

            return false;
        }

        /* Populate and send a set security settings packet.
         *
         */
        public Boolean SetSecuritySettings(SetSecurityParams setupParams, Boolean resetDevice)
        {
            // Frame layout: byte 1 reset flag, byte 3 command, byte 4 encryption setting, bytes 5
            // to 20 first key half, byte 53 key length, bytes 54 to 69 second key half, bytes 130
            // to 133 password. It is written raw with no checksum and no reply is read, so the
            // result only tells whether the write threw.
            Byte[] settingsPacket = new Byte[134];  // DLE STX NODE COMM LEN AESKeyLen AESKey VALIDATION1 PASSWORD 
            
            // An empty key becomes 32 zero bytes. A 32-byte key is sent in two halves; a 16-byte
            // key fills the first half only.
            Byte[] aesKey = String_To_ByteArray(setupParams.EncryptionKey);
            // A non-empty key must convert to at least 16 bytes, or 32 for a long key; otherwise
            // the Array.Copy calls below throw.
            if (aesKey.Count() == 0)
            {
                aesKey = new Byte[32];
            }

            // set the reset flag if this is to be a setup & revert
            settingsPacket[1] = (Byte)((resetDevice == true) ? 0 : 1);

            // prepare common message fields
            settingsPacket[3] = 0xC1;
            settingsPacket[4] = setupParams.EncryptionSetting;

            // prepare key length
            Boolean longKey = setupParams.KeyLength == SetSecurityParams.AESKeyLength.AES_32_BYTE_KEY;
            // Index 53 is 5 + 32 + 16; bytes 21 to 52 stay zero.
            settingsPacket[5 + 32 + 16] = (Byte)(longKey ? 32 : 16);

            // prepare encryption key fields
            System.Array.Copy(aesKey, 0, settingsPacket, 5, 16);
            if (longKey)
            {
                // The second key half starts at 54, right after the length byte.
                System.Array.Copy(aesKey, 16, settingsPacket, 5 + 32 + 16 + 1, 16);
            }

            // copy current password and validation code
            Byte[] passwordBytes = String_To_ByteArray(setupParams.Password);
            // String_To_ByteArray must return at least four bytes here, or the indexing throws.
            settingsPacket[130] = passwordBytes[0];
            settingsPacket[131] = passwordBytes[1];
            settingsPacket[132] = passwordBytes[2];
            settingsPacket[133] = passwordBytes[3];

            Boolean bSuccess = SendTCP_ToConfigPort(settingsPacket);

            // With a reset, the connections are closed after the write so the next call
            // reconnects; an RC03 classic waits 1.5 s before that close.
            if (resetDevice)
            {
                if (isRC03Classic)
                {
                    System.Threading.Thread.Sleep(1500);
                }
                CloseConnections();
            }

            return bSuccess;
        }

        /* Populate and send a set remote host settings packet.
         *
         */
        public Boolean SetRemoteHostSettings(SetRemoteHostParams setupParams, Boolean resetDevice)
        {
            // Frame layout: byte 1 reset flag, byte 3 eSetup3Set, bytes 4 to 103 host name, byte
            // 104 ARP timeout, bytes 130 to 133 password. The host name and ARP offsets match
            // those ProcessRemoteHostSettings reads.
            Byte[] settingsPacket = new Byte[134];  // DLE STX NODE COMM LEN REMOTEHOST ARPTIMEOUT VALIDATION PASSWORD 

            // set the reset flag if this is to be a setup & revert
            settingsPacket[1] = (Byte)((resetDevice == true) ? 0 : 1);

            // prepare common message fields
            settingsPacket[3] = (Byte)eConfigCmd.eSetup3Set;

            // prepare remote host name
            setupParams.RemoteHostName = setupParams.RemoteHostName.PadRight(100, '\0');
            // PadRight never truncates, and only 100 bytes are copied, so anything past 100
            // characters is cut off. Under ASCII encoding, non-ASCII characters become '?'.
            System.Array.Copy(System.Text.Encoding.ASCII.GetBytes(setupParams.RemoteHostName), 0, settingsPacket, 4, 100);

            // copy arp cache timeout
            settingsPacket[4 + 100] = setupParams.ARPCacheTimeout;

            // copy current password and validation code
            Byte[] passwordBytes = String_To_ByteArray(setupParams.Password);
            // 5 + 100 + 25 is index 130, the same password position as in the security frame.
            settingsPacket[5 + 100 + 25] = passwordBytes[0];
            settingsPacket[5 + 100 + 26] = passwordBytes[1];
            settingsPacket[5 + 100 + 27] = passwordBytes[2];
            settingsPacket[5 + 100 + 28] = passwordBytes[3];

            Boolean bSuccess = SendTCP_ToConfigPort(settingsPacket);

            if (resetDevice)
            {
                if (isRC03Classic)
                {
                    System.Threading.Thread.Sleep(1500);
                }
                CloseConnections();
            }

            return bSuccess;
        }

        public Boolean SetNetworkSettingsOverUDP(SetNetworkingParams setupParams)
        {
            // 32-byte frame: byte 3 is 0xFC, bytes 4 to 11 spell IP-SETUP, 14 and 15 come from the
            // discovery reply, 16 to 19 hold the IP, 20 to 23 the password, 24 DHCP, 25 to 28 the
            // gateway, 29 the subnet, and 30 and 31 the port.
            Byte[] settingsPacket = new Byte[32];

            // add in static soft reset string
            settingsPacket[3] = 0xFC;
            settingsPacket[4] = (byte)'I';
            settingsPacket[5] = (byte)'P';
            settingsPacket[6] = (byte)'-';
            settingsPacket[7] = (byte)'S';
            settingsPacket[8] = (byte)'E';
            settingsPacket[9] = (byte)'T';
            settingsPacket[10] = (byte)'U';
            settingsPacket[11] = (byte)'P';

            // place expansion area workflow value into package
            settingsPacket[14] = discoveryResponse[28];
            // Bytes 28 and 29 of the discovery reply are the last two octets that
            // ProcessDiscoveryResponse shows in macAddress. While discoveryResponse is null, the
            // line above throws.
            settingsPacket[15] = discoveryResponse[29];

            // copy ip address into common packet offset
            ParseIP_To_Buffer(setupParams.StaticIP, settingsPacket, 16);

            // copy current password and validation code
            Byte[] passwordBytes = String_To_ByteArray(setupParams.Password);
            // Here the password sits at bytes 20 to 23, not at the end as in the TCP frames.
            settingsPacket[20] = passwordBytes[0];
            settingsPacket[21] = passwordBytes[1];
            settingsPacket[22] = passwordBytes[2];
            settingsPacket[23] = passwordBytes[3];

            // insert dhcp flag
            settingsPacket[24] = (Byte)((setupParams.DhcpEnabled == true) ? 1 : 0);

            // address gateway parameters
            ParseIP_To_Buffer(setupParams.GatewayIP, settingsPacket, 25);

            // address new subnet parameters
            if (setupParams.Subnet != null)
            {
                settingsPacket[29] = ParseSubnet_To_SubnetBits(setupParams.Subnet);
            }

            // insert new configurable port information
            settingsPacket[30] = (byte)(setupParams.Port >> 8);     
            // Unlike the TCP frames, the port goes high byte first: 10001 gives 0x27 and then
            // 0x11.
            settingsPacket[31] = (byte)(setupParams.Port & 0xFF);

            // Sends the same frame to the directed broadcast of every up, non-loopback IPv4
            // address on an Ethernet or Wi-Fi adapter, so a device on any attached segment can
            // receive it. The method returns true without checking any reply.
            udpClient.EnableBroadcast = true;
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {       
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        Console.WriteLine(ip.Address);

                        // ignore if this adapter or connection is not up and running,
                        // or if this IP address is a loopback.
                        if ((ip.Address.AddressFamily == AddressFamily.InterNetwork)
                         && (adapter.OperationalStatus == OperationalStatus.Up)
                         && (!ip.Address.Equals(IPAddress.Loopback)))
                        {
                            Byte[] ipBytes = ip.Address.GetAddressBytes();
                            Byte[] subnetBytes = ip.IPv4Mask.GetAddressBytes();
                            IPEndPoint requestRemoteIp = new IPEndPoint(
                                IPAddress.Parse(
                                    Convert.ToString((ipBytes[0] | (subnetBytes[0] ^ 0xFF))) + "." +
                                    Convert.ToString((ipBytes[1] | (subnetBytes[1] ^ 0xFF))) + "." +
                                    Convert.ToString((ipBytes[2] | (subnetBytes[2] ^ 0xFF))) + "." +
                                    Convert.ToString((ipBytes[3] | (subnetBytes[3] ^ 0xFF)))
                                )
                                , 30718);

                            udpClient.Send(settingsPacket, settingsPacket.Length, requestRemoteIp);
                        }
                    }
                }
            }

            return true;
        }


        /* Populate and send a set communication settings packet.
         *
         */
        public Boolean SetCommunicationsSettings(SetCommunicationsParams setupParams, Boolean resetDevice)
        {
            // Offsets mirror those ProcessCommunicationsSettings reads: 4 to 7 static IP, 16 to 19
            // gateway, 20 to 23 line settings and mode, 24 and 25 server port, 27 keypad, 74 and
            // 75 client port, 76 to 79 remote host, 111 to 114 DNS, 116 and 117 packet timeout,
            // 118 DHCP, 120 and 121 reconnect timeout. The password goes at 124 to 127.
            Byte[] settingsPacket = new Byte[128];  // DLE STX NODE COMM LEN STATIC-IP SUBNET GATEWAY COMMSET ... VALIDATION PASSWORD 

            // set the reset flag if this is to be a setup & revert
            settingsPacket[1] = (Byte)((resetDevice == true) ? 0 : 1);

            // prepare common message fields
            settingsPacket[3] = (Byte)eConfigCmd.eSetup0Set;

            // insert static IP address (0)
            if (setupParams.StaticIP == null)
            {
                // Without a new static IP, the address from the last discovery or Setup0 reply is
                // sent again. If neither reply has arrived, staticIPFallback is null and
                // IPAddress.Parse throws.
                ParseIP_To_Buffer(staticIPFallback, settingsPacket, 4);
            }
            else
            {
                ParseIP_To_Buffer(setupParams.StaticIP, settingsPacket, 4);
            }

            // insert subnet mask (6)
            if (setupParams.Subnet != null)
            {
                // Stores the host-bit count at byte 10, e.g. 8 for 255.255.255.0.
                settingsPacket[10] = ParseSubnet_To_SubnetBits(setupParams.Subnet);
            }
            

            // insert gateway IP address (8)
            if (setupParams.GatewayIP == null)
            {
                ParseIP_To_Buffer("0.0.0.0", settingsPacket, 16);
            }
            else
            {
                ParseIP_To_Buffer(setupParams.GatewayIP, settingsPacket, 16);
            }

            // insert communication settings
            settingsPacket[20] = setupParams.LineInterfaceMode;
            settingsPacket[21] = setupParams.PortSpeed;
            settingsPacket[22] = setupParams.KeepAlive;     
            settingsPacket[23] = setupParams.ControllerMode;

            // insert server port
            settingsPacket[24] = (Byte)setupParams.ServerPort;
            // Ports and timeouts go low byte first, the order ProcessCommunicationsSettings reads
            // back: 10001 (0x2711) gives 0x11 and then 0x27.
            settingsPacket[25] = (Byte)(setupParams.ServerPort >> 8);

            // insert keypad settings
            settingsPacket[27] = setupParams.KeypadConfig;

            // insert client port
            settingsPacket[74] = (Byte)setupParams.ClientPort;
            settingsPacket[75] = (Byte)(setupParams.ClientPort >> 8);

            // insert remote host IP address
            if (setupParams.RemoteHostIP == null)
            {
                ParseIP_To_Buffer("0.0.0.0", settingsPacket, 76);
            }
            else
            {
                ParseIP_To_Buffer(setupParams.RemoteHostIP, settingsPacket, 76);
            }

            // insert DNS server IP address
            if (setupParams.DnsIP == null)
            {
                ParseIP_To_Buffer("0.0.0.0", settingsPacket, 111);
            }
            else
            {
                ParseIP_To_Buffer(setupParams.DnsIP, settingsPacket, 111);
            }

            // insert client packet timeout and dhcp flag
            settingsPacket[116] = (Byte)setupParams.PacketTimeout;
            settingsPacket[117] = (Byte)(setupParams.PacketTimeout >> 8);
            settingsPacket[118] = (Byte)((setupParams.DhcpEnabled == true) ? 1 : 0);

            // insert client reconnect timeout
            settingsPacket[120] = (Byte)setupParams.ReconnectTimeout;
            settingsPacket[121] = (Byte)(setupParams.ReconnectTimeout >> 8);

            // copy current password and validation code
            Byte[] passwordBytes = String_To_ByteArray(setupParams.Password);
            settingsPacket[124] = passwordBytes[0];
            settingsPacket[125] = passwordBytes[1];
            settingsPacket[126] = passwordBytes[2];
            settingsPacket[127] = passwordBytes[3];

            // Written raw to the config port with no checksum; success only means the write did
            // not throw.
            Boolean bSuccess = SendTCP_ToConfigPort(settingsPacket);

            if (resetDevice)
            {
                if (isRC03Classic)
                {
                    System.Threading.Thread.Sleep(1500);
                }
                CloseConnections();
            }

            // The cached mode is updated even when the send failed.
            controllerMode = setupParams.ControllerMode;
            return (bSuccess);
        }

        /* Change a client <-> server operating mode on RC03/IPBR 
         * 
         */
        public Boolean SetOperatingMode(Boolean enableClientMode)
        {
            // build communciations packet
            SetCommunicationsParams commsParams;
            // Every value except the mode comes from the cached fields. Discovery and a
            // GatherReaderInfo round must have filled them first; otherwise default values are
            // sent.
            commsParams.StaticIP = staticIPFallback;
            commsParams.Subnet = subNetMask;
            commsParams.GatewayIP = gatewayAddress;
            commsParams.LineInterfaceMode = lineInterfaceMode;
            commsParams.PortSpeed = portSpeed;
            commsParams.KeepAlive = keepAlive;
            commsParams.ControllerMode = (Byte)((enableClientMode == true) ? 1 : 0);
            commsParams.ServerPort = serverPort;
            commsParams.KeypadConfig = keypadConfig;
            commsParams.ClientPort = clientPort;
            commsParams.RemoteHostIP = remoteHostIP;
            commsParams.DnsIP = dnsIP;
            commsParams.PacketTimeout = ipPacketTimeout;
            commsParams.DhcpEnabled = dhcpEnabled;
            commsParams.ReconnectTimeout = reconnectTimeout;
            commsParams.Password = "F0F1F2F3";      // reset the expansion password

            controllerMode = (Byte)((enableClientMode == true) ? 1 : 0);

            // The device is always reset here, so all connections are closed afterwards.
            return SetCommunicationsSettings(commsParams, true);
        }

        /* Prepare and send a load control message to the firmware updater.
         * 
         */
        public Boolean StartFirmwareUpdate(UpdateFirmware.UpdateFile updateFile, Boolean coprocessorUpdate, Byte doorID)
        {
            // updateState and targetUpdateDoorID are set before the thread starts, because
            // UpdateFirmwareThread and its helpers read only these.
            Boolean threadStarted = false;

            // prepare update dfu file and update state
            updateState.updateFile = updateFile;
            updateState.currentRecordCount = 0;
            updateState.totalRecordCount = updateFile.RecordCount;
            updateState.updateCoprocessor = coprocessorUpdate;
            updateState.status = UpdateStatus.NOT_STARTED;

            Thread.Sleep(500);

            targetUpdateDoorID = doorID;

            // destory the thread if it isn't complete
            if ((updateThread != null) && (updateThread.IsAlive == true))
            {
                // updateThread is shared with ping and reconnect polling, so starting an update
                // aborts whichever of them is still running.
                updateThread.Abort();
            }

            // create update thread
            updateThread = new Thread(UpdateFirmwareThread);

            // run it in the background
            updateThread.IsBackground = true;

            // start the thread
            updateThread.Start();

            // IsAlive is read right after Start, so a thread that has already finished reports
            // false.
            if (updateThread.IsAlive == true)
            {
                threadStarted = true;
            }

            return threadStarted;
        }

        /* Continuous preform ping requests to a specific IP address with a maximum number
         * of packets, or continuous until told to stop.
         * 
         */
        public Boolean StartPingRequest(string ipAddress, int packetCount, Boolean continuous, Action<string> logMethod)
        {
            // local thread creation result
            Boolean threadStarted = false;

            // destory the thread if it isn't complete
            if ((updateThread != null) && (updateThread.IsAlive == true))
            {
                updateThread.Abort();
            }

            // create update thread
            pingIP = ipAddress;
            // The parameter ipAddress hides the field. It becomes the address the device is asked
            // to ping, while the request itself still goes to the field's ipAddress.
            pingCount = packetCount;
            pingContinuous = continuous;
            pingLog = logMethod;

            updateThread = new Thread(GeneratePingRequest);

            // run it in the background
            updateThread.IsBackground = true;

            // start the thread
            updateThread.Start();

            if (updateThread.IsAlive == true)
            {
                threadStarted = true;
            }

            return threadStarted;
        }

        /* Stop ping requests.
         * 
         */
        public void StopPingRequest()
        {
            // Clearing the flag ends the do-while in GeneratePingRequest after its current wait.
            // The abort then stops whatever runs on updateThread, which can also be an update or
            // reconnect thread.
            pingContinuous = false;

            if ((updateThread != null) && (updateThread.IsAlive == true))
            {
                updateThread.Abort();            
            }
        }

        /* Send a ping request packet.
         * 
         */
        public void GeneratePingRequest()
        {
            // Frame: byte 3 is 0xF1, bytes 4 to 7 hold the address to ping and byte 8 the packet
            // count. It goes out over UDP with no checksum.
            Byte[] pingRequest = new Byte[9]; // DLE STX NODE COMM LEN +IP + COUNT

            // add command
            pingRequest[3] = 0xF1;

            // add ip address
            String[] ipAddressPieces = pingIP.Split('.');
            // pingIP must have at least four dotted parts, each 0 to 255; otherwise indexing or
            // Convert.ToByte throws and ends the thread.
            pingRequest[4] = Convert.ToByte(ipAddressPieces[0]);
            pingRequest[5] = Convert.ToByte(ipAddressPieces[1]);
            pingRequest[6] = Convert.ToByte(ipAddressPieces[2]);
            pingRequest[7] = Convert.ToByte(ipAddressPieces[3]);

            // add count
            pingRequest[8] = Convert.ToByte(pingCount);

            // Each pass waits until ProcessUDPPacket sees a ping reply. With no reply the thread
            // keeps waiting until StopPingRequest aborts it. In continuous mode the same request
            // is sent again after each reply.
            do
            {
                pingWaitResponse = true;

                udpClient.EnableBroadcast = false;

                // send request
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipAddress), 30718);
                udpClient.Send(pingRequest, pingRequest.Length, ep);

                // wait for the response...
                while (pingWaitResponse == true)
                {
                    System.Threading.Thread.Sleep(500);
                }

            } while (pingContinuous == true);

        }
        /// <summary>
        /// A single worker-thread slot shared by firmware update, ping and reconnect polling.
        /// </summary>
        private Thread updateThread;
        /// <summary>
        /// Config connection to port 30718, opened on first use by SendTCP_ToConfigPort.
        /// </summary>
        private TcpClient tcpConfigPort;
        /// <summary>
        /// Door control connections at serverPort, serverPort + 1 and serverPort + 2.
        /// SendTCP_ToContrtolPort caches them, and CloseConnections closes all of them together.
        /// </summary>
        private TcpClient tcpControlPort;
        private TcpClient tcpControlPort2;
        private TcpClient tcpControlPort3;
        private NetworkStream streamConfigPort;
        private NetworkStream streamControlPort;
        private NetworkStream streamControlPort2;
        private NetworkStream streamControlPort3;
        /// <summary>
        /// Every receive and flush overwrites this buffer, so callers read the reply bytes from it
        /// right after a successful receive.
        /// </summary>
        private Byte[] tcpReadBuffer;
        private const int TcpReadBufferSize = 512;
        /// <summary>
        /// Index of the command byte in every frame. The length lookup reads it, and a receive
        /// reads the remaining bytes into the positions after it.
        /// </summary>
        private const int TcpCommandOffset = 3;


        private UpdateState updateState;
        /// <summary>
        /// Chooses the door stream that the update routines and FlushTCP_ControlPort use;
        /// StartFirmwareUpdate sets it.
        /// </summary>
        private Byte targetUpdateDoorID = 0;

        public Boolean StartPollForServerModeReconnect()
        {
            Boolean threadStarted = false;

            // destory the thread if it isn't complete
            if ((updateThread != null) && (updateThread.IsAlive == true))
            {
                updateThread.Abort();
            }

            // create update thread
            updateState.status = UpdateStatus.WAIT_FOR_RECONNECT;
            // The status is set before the thread starts, so a poll right after this call already
            // sees WAIT_FOR_RECONNECT.
            updateThread = new Thread(InitiateServerModeConnectThread);

            // run it in the background
            updateThread.IsBackground = true;

            // start the thread
            updateThread.Start();

            if (updateThread.IsAlive == true)
            {
                threadStarted = true;
            }

            return threadStarted;
        }

        /* Repeatedly try to open the server mode connection to the MELRAVIA device
         * until it succeeds or the reconnect time is exceeded.
         */
        public void InitiateServerModeConnectThread()
        {
            Boolean bSuccess = false;
            int wait_count = 0;

            try
            {
                // Retries with no pause of its own. Each failure counts as 1500 ms however long it
                // took, so the loop gives up after 30 failed attempts (30 × 1500 = 45000). Each
                // failed attempt also closes every connection.
                while (bSuccess == false)
                {
                    if (InitiateServerModeConnection())
                    {
                        updateState.status = UpdateStatus.DEVICE_RECONNECTED;
                        bSuccess = true;
                    }
                    else
                    {
                        ++wait_count;
                        if ((wait_count * SERVER_MODE_CONNECTION_TIMEOUT) >= 45000)
                        {
                            updateState.status = UpdateStatus.ERROR;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception ends polling with ERROR after closing all connections.
                CloseConnections();
                updateState.status = UpdateStatus.ERROR;
            }
        }

        // Firmware update thread
        public void UpdateFirmwareThread()
        {
            // For a coprocessor update, the thread sleeps ten seconds before it touches the
            // connection.
            if (updateState.updateCoprocessor == true)
            {
                System.Threading.Thread.Sleep(10000);   // Wait for co-processor reset
            }

            try
            {
                // Stale frames are drained before each exchange, so the next receive sees the
                // reply to the frame just sent.
                FlushTCP_ControlPort();

                // send load control message
                if (SendLoadControl() == false)
                {
                    updateState.status = UpdateStatus.ERROR;
                    return;
                }
                else
                {
                    updateState.status = UpdateStatus.TX_UPDATE;
                }

                FlushTCP_ControlPort();

                // send records in the update file
                while (updateState.currentRecordCount < updateState.totalRecordCount)
                {
                    // Each record must be acknowledged before the next is sent. The first failure
                    // sets ERROR and returns without closing connections.
                    if (SendNextRecord() == false)
                    {
                        updateState.status = UpdateStatus.ERROR;
                        return;
                    }

                    FlushTCP_ControlPort();
                }

                // send terminate load message
                if (SendTerminateLoad() == false)
                {
                    updateState.status = UpdateStatus.ERROR;
                }
                else
                {
                    updateState.status = UpdateStatus.COMPLETE;
                    System.Threading.Thread.Sleep(1000);    // Leave a delay in the Update process to register the "complete" message before exiting
                }

                // After terminate sets COMPLETE or ERROR, all connections are closed, with the
                // extra 1.5 s wait first for an RC03 classic.
                if (isRC03Classic)
                {
                    System.Threading.Thread.Sleep(1500);
                }

                CloseConnections();
            }
            catch (Exception)
            {
                // Exceptions thrown along the way end the update with ERROR after closing all
                // connections.
                CloseConnections();
                updateState.status = UpdateStatus.ERROR;
            }
        }

        // Get firmware update percent complete
        public UpdateState GetUpdateStatus()
        {
            // Returns a copy; callers poll again to see later progress.
            return (updateState);
        }

        // Firmware update support routines
        private Boolean SendLoadControl()
        {

            // Header bytes, then byte 4 flags, bytes 5 and 6 the record count and four zero bytes.
            // Setting 0x80 turns the flags byte 0x05 into 0x85 for a coprocessor update.
            // CheckFormatAndChecksum adds stuffing and the checksum when this is sent.
            byte[] dfu_load_control = { 0x10, 0x02, 0x01, 0x11, 0x05, 0x00, 0x00, 0, 0, 0, 0 };
            Boolean Success = false;
            Boolean ExitReadResponse = false;
            NetworkStream temp_stream = null;

            if (updateState.updateCoprocessor == true)
            {
                // use flash domain
                dfu_load_control[4] |= 0x80;
            }

            // prepare max record length
            dfu_load_control[5] = (Byte)(updateState.totalRecordCount >> 8);
            // The record count goes high byte first: 300 records give 0x01 and 0x2C.
            dfu_load_control[6] = (Byte)(updateState.totalRecordCount & 0xFF);

            // tx load control
            Success = SendTCP_ToContrtolPort(dfu_load_control, 10000, targetUpdateDoorID);

            if (Success == true)
            {
                // Uses the stream that the send just made cached for this door.
                switch (targetUpdateDoorID)
                {
                    case 1:
                        temp_stream = streamControlPort;
                        break;

                    case 2:
                        temp_stream = streamControlPort2;
                        break;

                    case 3:
                        temp_stream = streamControlPort3;
                        break;

                }

                // wait for the response
                while (!ExitReadResponse)
                {
                    // Frames with other command codes are skipped. The first eLoadControl reply
                    // decides, and byte 4 equal to 1 means accepted. A failed or timed-out read
                    // ends the wait with false.
                    if (ReceiveTCPPacket_FromContrtolPort(temp_stream))
                    {
                        if (tcpReadBuffer[3] != (byte)eControlRsp.eLoadControl)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        ExitReadResponse = true;
                        Success = false;
                        break;
                    }

                    // verify the response type
                    if (tcpReadBuffer[4] == 1)
                    {
                        Success = true;
                    }
                    else
                    {
                        Success = false;
                    }

                    ExitReadResponse = true;
                }
            }

            return Success;
        }

        private Boolean SendNextRecord()
        {
            // The frame is the four header bytes, the ASCII S-record and a trailing carriage
            // return (13), hence the record length plus 5; a 10-character record makes a 15-byte
            // frame before the checksum.
            Byte[] nextRecord = new byte[updateState.updateFile.SRecords[updateState.currentRecordCount].Length + 5];

            // The record index advances here, before the send, so a failed record still counts
            // toward currentRecordCount.
            byte[] sRecord = System.Text.Encoding.ASCII.GetBytes(updateState.updateFile.SRecords[updateState.currentRecordCount++]);
            bool TxSuccess = false;
            bool ReadSuccess = false;
            NetworkStream temp_stream = null;

            switch (targetUpdateDoorID)
            {
                case 1:
                    temp_stream = streamControlPort;
                    break;

                case 2:
                    temp_stream = streamControlPort2;
                    break;

                case 3:
                    temp_stream = streamControlPort3;
                    break;
            }

            nextRecord[0] = 0x10;
            nextRecord[1] = 0x02;
            nextRecord[2] = 0x01;
            nextRecord[3] = 0x13;
            System.Array.Copy(sRecord, 0, nextRecord, 4, sRecord.Length);
            nextRecord[nextRecord.Length - 1] = 13;

            TxSuccess = SendTCP_ToContrtolPort(nextRecord, 10000, targetUpdateDoorID);

            if (TxSuccess == true)
            {

                // Reads until a verdict arrives: eAck succeeds, while eNak, eReject and
                // eUnsupported fail. Other recognised frames, such as eAsyncReport, are skipped. A
                // receive failure, including one caused by the 10 s timeout, ends with false.
                while (ReadSuccess == false)
                {
                    if ( (ReceiveTCPPacket_FromContrtolPort(temp_stream)) )
                    {
                        // record received
                        if (tcpReadBuffer[3] == (byte)eControlRsp.eAck)
                        {
                            ReadSuccess = true;
                            TxSuccess = true;
                            break;
                        }
                        else if ((tcpReadBuffer[3] == (byte)eControlRsp.eNak) ||
                                 (tcpReadBuffer[3] == (byte)eControlRsp.eReject) ||
                                 (tcpReadBuffer[3] == (byte)eControlRsp.eUnsupported))
                        {
                            ReadSuccess = true;
                            TxSuccess = false;
                            break;
                        }
                    }
                    else
                    {
                        ReadSuccess = true;
                        TxSuccess = false;
                    }
                }
            }

            return (TxSuccess);
        }

        private Boolean SendTerminateLoad()
        {

            // Terminate frame: header, command 0x15 and one data byte. The reply is judged the
            // same way as a record reply.
            byte[] dfu_terminate_load = { 0x10, 0x02, 0x01, 0x15, 0x01 };
            bool Success = false;
            bool ExitReadResponse = false;
            NetworkStream temp_stream = null;

            switch (targetUpdateDoorID)
            {
                case 1:
                    temp_stream = streamControlPort;
                    break;

                case 2:
                    temp_stream = streamControlPort2;
                    break;

                case 3:
                    temp_stream = streamControlPort3;
                    break;
            }

            // tx load control
            Success = SendTCP_ToContrtolPort(dfu_terminate_load, 10000, targetUpdateDoorID);

            if (Success == true)
            {
                while (!ExitReadResponse)
                {
                    if (ReceiveTCPPacket_FromContrtolPort(temp_stream))
                    {
                        // termination response received
                        if (tcpReadBuffer[3] == (byte)eControlRsp.eAck)
                        {
                            ExitReadResponse = true;
                            Success = true;
                            break;
                        }
                        else if ((tcpReadBuffer[3] == (byte)eControlRsp.eNak) ||
                                 (tcpReadBuffer[3] == (byte)eControlRsp.eReject) ||
                                 (tcpReadBuffer[3] == (byte)eControlRsp.eUnsupported))
                        {
                            ExitReadResponse = true;
                            Success = false;
                            break;
                        }
                    }
                    else
                    {
                        ExitReadResponse = true;
                        Success = false;
                    }
                }
            }

            return Success;
        }

        private void QueryCommunicationSettings()
        {
            
            // Unicast query to port 30718 of the device. Its reply is handled by ProcessUDPPacket
            // as eSetup0Response.
            udpClient.EnableBroadcast = false;
            
            // send a common configuration request
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipAddress), 30718);
            udpClient.Send(cmdQueryCommunicationsSettings, 
                           cmdQueryCommunicationsSettings.Length, ep);
        }

        private void QuerySecuritySettings()
        {
            // Second query of the gather chain; its reply arrives as eSetup1Response.
            udpClient.EnableBroadcast = false;

            // send a common configuration request
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipAddress), 30718);
            udpClient.Send(cmdQuerySecuritySettings,
                           cmdQuerySecuritySettings.Length, ep);
        }

        private void QueryRemoteHostSettings()
        {
            // Last query of the gather chain; its reply arrives as eSetup3Response.
            udpClient.EnableBroadcast = false;

            // send a common configuration request
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipAddress), 30718);
            udpClient.Send(cmdQueryRemoteHostSettings,
                           cmdQueryRemoteHostSettings.Length, ep);
        }

        private void ProcessDiscoveryResponse(Byte[] rawData)
        {
            // Keeps the whole datagram for SetNetworkSettingsOverUDP. Byte 4 is the host-bit
            // count, so GetSubnet(8) gives 255.255.255.0. The firmware version is read like
            // GetFreescaleVersion's: byte 7 is the BCD major and byte 6 the minor digits, so 0x12
            // and 0x34 give 12.34.
            discoveryResponse = rawData;
            // A packet of 42 bytes or fewer has no door code, which then reads as 0 and leaves an
            // IP bridge unidentified.
            Byte ipbrDoorCode = (rawData.Length > 42) ? rawData[42] : (Byte)0;

            // process subnet
            subNetMask = GetSubnet(rawData[4]);

            // process firmware
            coldfireFirmwareVersion = (((rawData[7] >> 4) * 10) + (rawData[7] & 0x0F)) + "." + (rawData[6] >> 4) + (rawData[6] & 0x0F);

            // process device models
            switch ((char)rawData[8])
            {
                // Byte 8 gives the family and byte 9 the generation character; for 'B' with '1' or
                // '2', the door count comes from byte 42.
                case 'B':   // IP Bridge
                    switch ((char)rawData[9])
                    {
                        case '1':
                            isIPBR_V1 = true;
                            switch ((char)ipbrDoorCode)
                            {
                                case (char)0x02:
                                    deviceType = "IPBR";
                                    ipbrDoorCount = 2;
                                    break;

                                case (char)0x03:
                                    deviceType = "IPBR";
                                    ipbrDoorCount = 3;
                                    break;

                                default:
                                    deviceType = "unkn";
                                    break;
                            }
                            break;

                        case '2':
                            isIPBR_V1 = false;
                            switch ((char)ipbrDoorCode)
                            {
                                case (char)0x02:
                                    deviceType = "IPBR";
                                    ipbrDoorCount = 2;
                                    break;

                                case (char)0x03:
                                    deviceType = "IPBR";
                                    ipbrDoorCount = 3;
                                    break;

                                default:
                                    // A generation 2 bridge with an unknown door code becomes
                                    // IPBR? and still goes on to the subnet check. A generation 1
                                    // bridge becomes unkn and stops there. ipbrDoorCount keeps its
                                    // earlier value in both cases.
                                    deviceType = "IPBR?";
                                    break;
                            }
                            break;

                        default:
                            deviceType = "unkn";
                            break;
                    }
                    break;

                case 'P':   // RC Panel
                    switch ((char)rawData[9])
                        {
                            case '1':
                                deviceType = "RC01*";
                                break;

                            case '2':
                                deviceType = "RC02*";
                                break;

                            case '3':
                                // The classic test parses the text before the dot of
                                // coldfireFirmwareVersion: 39.12 gives 39 and sets the flag, while
                                // 40.01 does not.
                                deviceType = "RC03";

                                // Only classic versions have old firmware, ignore newer models...
                                if (Convert.ToInt32(coldfireFirmwareVersion.Substring(0, coldfireFirmwareVersion.IndexOf("."))) < 40)
                                {
                                    isRC03Classic = true;
                                }
                                break;

                            case '4':
                                deviceType = "RC04";
                                break;

                            default:
                                deviceType = "unkn";
                                break;
                        }
                    break;

                default:
                    deviceType = "unkn";
                    break;
            }

            // process IP configuration
            staticIPFallback = rawData[16] + "." + rawData[17] + "." + rawData[18] + "." + rawData[19];
            // Bytes 16 to 19 become staticIPFallback and bytes 20 to 23 the gateway, both as
            // dotted decimal.
            gatewayAddress = rawData[20] + "." + rawData[21] + "." + rawData[22] + "." + rawData[23];

            // process mac address
            macAddress = rawData[24].ToString("X2") + ":"
                       + rawData[25].ToString("X2") + ":"
                       + rawData[26].ToString("X2") + ":"
                       + rawData[27].ToString("X2") + ":"
                       + rawData[28].ToString("X2") + ":"
                       + rawData[29].ToString("X2");


            // checking local subnet
            if (deviceType == "RC01*" ||
                deviceType == "RC02*")
            {
                // Older panels and unknown devices are marked not configurable without the subnet
                // check, and subnetError keeps its earlier value.
                isConfigurable = false;
                return;
            }
            else if (deviceType == "unkn")
            {
                isConfigurable = false;
                return;
            }
            
            // Searches the up, non-loopback IPv4 addresses of Ethernet and Wi-Fi adapters for one
            // in the device's subnet. The first match marks the device configurable and returns;
            // if none matches, subnetError is set.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {   
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 )
                {
                    foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        Console.WriteLine(ip.Address);

                        if ((ip.Address.AddressFamily == AddressFamily.InterNetwork)
                         && (adapter.OperationalStatus == OperationalStatus.Up)
                         && (!ip.Address.Equals(IPAddress.Loopback)))
                        {
                            string assignedIP = ip.Address.ToString();
                            string targetIP = ipAddress;
                            string stringIP = "";
                            string stringAssignedIP = "";
                            int octetIP, octetTargetIP;

                            // convert the IP address into strings of binary bits
                            for (int i=0; i<4; i++)
                            {
                                if (assignedIP.Contains('.'))
                                {
                                    octetIP = Convert.ToInt32(assignedIP.Substring(0, assignedIP.IndexOf('.')));
                                    assignedIP = assignedIP.Substring(assignedIP.IndexOf('.') + 1, (assignedIP.Length - assignedIP.IndexOf('.') - 1));
                                }
                                else
                                {
                                    octetIP = Convert.ToInt32(assignedIP);
                                }
                                string binaryOctet = System.Convert.ToString(octetIP, 2); 
                                while (binaryOctet.Length < 8)
                                    binaryOctet = "0" + binaryOctet;
                                stringIP += binaryOctet;
                            }

                            for (int i=0; i<4; i++)
                            {
                                if (targetIP.Contains('.'))
                                {
                                    octetTargetIP = Convert.ToInt32(targetIP.Substring(0, targetIP.IndexOf('.')));
                                    targetIP = targetIP.Substring(targetIP.IndexOf('.') + 1, (targetIP.Length - targetIP.IndexOf('.') - 1));
                                }
                                else
                                {
                                    octetTargetIP = Convert.ToInt32(targetIP);
                                }
                                string binaryOctet = System.Convert.ToString(octetTargetIP, 2);
                                while (binaryOctet.Length < 8)
                                    binaryOctet = "0" + binaryOctet;
                                 stringAssignedIP += binaryOctet;
                            }

                            // clip masked bits to compare subnets
                            int subNetBits = (32 - Math.Min((int)rawData[4], 32));
                            string subnetIP_TargetIP, subnetAssignedIP;
                            subnetIP_TargetIP = stringIP.Substring(0, subNetBits);
                            subnetAssignedIP = stringAssignedIP.Substring(0, subNetBits);

                            if (subnetAssignedIP.CompareTo(subnetIP_TargetIP) == 0)
                            {
                                isConfigurable = true;
                                return;
                            }
                        }
                    }
                }
            }
            isConfigurable = false;
            subnetError = true;
        }

        /// <summary>
        /// Any non-zero byte 4 counts as encryption enabled.
        /// </summary>
        private void ProcessSecuritySettings(byte[] rawData)
        {
            // process encryption enable
            encryptionEnabled = ((rawData[4] == 0) ? false : true);
        }

        private void ProcessCommunicationsSettings(Byte[] rawData)
        {
            // Keeps the raw reply and reads fields at the same offsets SetCommunicationsSettings
            // writes. 16-bit values are little-endian: bytes 24 and 25 of 0x11 and 0x27 give
            // serverPort 10001, which SendTCP_ToContrtolPort then uses for the door connections.
            setup0Response = rawData;

            // process static IP settings
            staticIPFallback = setup0Response[4] + "." + setup0Response[5] + "." + setup0Response[6] + "." + setup0Response[7];

            // process line interface settings
            lineInterfaceMode = setup0Response[20];
            portSpeed = setup0Response[21];
            keepAlive = setup0Response[22];

            // process operating mode
            controllerMode = setup0Response[23];

            // process server connect setting
            serverPort = (UInt16)((setup0Response[25] << 8) | setup0Response[24]);

            // process keypad info
            hasKeypad = ((setup0Response[26] == 1) ? true : false);
            keypadConfig = setup0Response[27];

            // process remote host settings
            clientPort = (UInt16)((setup0Response[75] << 8) | setup0Response[74]);
            remoteHostIP = setup0Response[76] + "." + setup0Response[77] + "." + setup0Response[78] + "." + setup0Response[79];

            // process \DNS server IP
            dnsIP = setup0Response[111] + "." + setup0Response[112] + "." + setup0Response[113] + "." + setup0Response[114];

            // process packet timeout and dhcp
            ipPacketTimeout = (UInt16)((setup0Response[117] << 8) | setup0Response[116]);
            dhcpEnabled = ((setup0Response[118] == 1) ? true : false);

            // process reconnect timer
            reconnectTimeout = (UInt16)((setup0Response[121] << 8) | setup0Response[120]);
        }

        private void ProcessRemoteHostSettings(Byte[] rawData)
        {
            setup3Response = rawData;

            // process remote host name - start at byte 3 (first byte is 0x00)
            remoteHostName = "";
            // The loop tests a byte and then advances, so the first byte appended is index 4, and
            // collection stops once a zero byte is tested or the packet ends. Index 4 is also
            // where SetRemoteHostSettings starts its 100-byte name field.
            int offset = 3;
            while (setup3Response[offset++] != 0 && offset < rawData.Count())
            {
                remoteHostName += ((char)setup3Response[offset]).ToString();
            }

            // process ARP cache timeout
            arpCacheTimeout = setup3Response[104];
        }

        /// <summary>
        /// Opens the config connection on first use, with a 5 s receive timeout, and reuses it
        /// until CloseConnections. Any exception returns false; unlike the control path, this
        /// leaves the other connections open.
        /// </summary>
        private Boolean SendTCP_ToConfigPort(Byte[] rawData)
        {
            try
            {
                if (tcpConfigPort == null)
                {
                    tcpConfigPort = new TcpClient(ipAddress, 30718);
                    tcpConfigPort.ReceiveTimeout = 5000;
                }

                if (streamConfigPort == null)
                {
                    streamConfigPort = tcpConfigPort.GetStream();
                }

                streamConfigPort.Write(rawData, 0, rawData.Length);
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Reads the 4-byte header, looks up the full length from the command byte, then reads the
        /// rest starting at offset 4. An eAck header leads to 2 more bytes, for a 6-byte frame. An
        /// unknown code drains the pending data and returns false.
        /// </summary>
        private Boolean ReceiveTCPPacket_FromConfigPort()
        {
            try
            {
                if (streamConfigPort == null)
                {
                    return (false);
                }

                Array.Clear(tcpReadBuffer, 0, tcpReadBuffer.Length);

                // read packet have
                streamConfigPort.Read(tcpReadBuffer, 0, 4);

                // validate the packet header
                var length = GetMessageLength(tcpReadBuffer[TcpCommandOffset]);

                // correct the length
                if (0 == length)
                {
                    // ok lets figure out the total length - let's read what's available in the buffer
                    while (streamConfigPort.DataAvailable)
                    {
                        streamConfigPort.Read(tcpReadBuffer, 0, TcpReadBufferSize);
                    }
                    
                    return false;
                }
                   

                // read the rest
                streamConfigPort.Read(tcpReadBuffer, TcpCommandOffset + 1, (length - (TcpCommandOffset + 1)));
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }

        private void FlushTCP_ConfigPort()
        {
            // Discards whatever is pending on the config stream; does nothing before that
            // connection exists.
            if (streamConfigPort != null)
            {
                while (streamConfigPort.DataAvailable)
                {
                    streamConfigPort.Read(tcpReadBuffer, 0, TcpReadBufferSize);
                }
            }
        }

        /// <summary>
        /// Worked example: the Freescale query 10 02 01 1B has nothing after byte 3 to scan, sums
        /// to 0x2E, and becomes 10 02 01 1B 00 2E.
        /// </summary>
        private Byte[] CheckFormatAndChecksum(Byte[] rawData)
        {
            const int offset = 4;
            int length = 0;
            int index  = offset;

            // look for special 0x10 codes and correct format
            while (index < rawData.Length)
            {
                // look for 0x10 codes - 0x10 in a command must be 
                // followed by a compensatory 0x01
                if (rawData[index++] == 0x10)
                {
                    // A 0x01 is inserted after each 0x10 found at index 4 or later. The scan then
                    // steps onto that 0x01, so it is not examined as another 0x10. The four header
                    // bytes are never stuffed.
                    byte[] newPacket = new byte[rawData.Length + 1];

                    // bytes prior 
                    Array.Copy(rawData, newPacket, index);

                    // insert
                    newPacket[index] = 0x01;

                    // remaining bytes
                    Array.Copy(rawData, index, newPacket, (index + 1), (rawData.Length - index));
                    rawData = newPacket;
                }
            }

            // address checksum
            foreach(byte b in rawData)
            {
                // The checksum is the plain sum of every byte, including the header and any
                // inserted 0x01 bytes; it is sent as 16 bits, high byte first.
                length += b;
            }

            // Makes room for two checksum bytes plus one more for each checksum byte equal to
            // 0x10, since those are stuffed the same way; a sum of 0x1005 is appended as 10 01 05.
            Array.Resize(ref rawData, (rawData.Length + 2 + ((byte)(length >> 8) == 0x10 ? 1 : 0) + ((byte)(length & 0xFF)  == 0x10? 1 : 0)));

            // insert checksum
            rawData[index++] = (Byte)(length >> 8&0XFF);
            if ((byte)(length >> 8) == 0x10)
            {
                rawData[index++] = 0x01;
            }

            rawData[index++] = (Byte)(length & 0xFF);
            if ((byte)(length & 0xFF) == 0x10)
            {
                rawData[index++] = 0x01;
            }

            return rawData;
        }

        /// <summary>
        /// Doors 1 to 3 map to serverPort, serverPort + 1 and serverPort + 2; any other ID leaves
        /// port 0 and no cached connection. A cached connection is reused, with only its receive
        /// timeout changed. New handles are stored only after the write succeeds, and any exception
        /// closes every connection and returns false.
        /// </summary>
        private Boolean SendTCP_ToContrtolPort(Byte[] rawData, int timeout, Byte doorID)
        {
            TcpClient temp_tcp = null;
            NetworkStream temp_stream = null;
            int TcpPortNum = 0;

            // validate the packet header and checksum
            if (rawData != null)
            {
                // A null payload means connect only, so no framing is applied.
                rawData = CheckFormatAndChecksum(rawData);
            }

            switch (doorID)
            {
                case 1:
                    temp_tcp = tcpControlPort;
                    temp_stream = streamControlPort;
                    TcpPortNum = this.serverPort;
                    break;

                case 2:
                    temp_tcp = tcpControlPort2;
                    temp_stream = streamControlPort2;
                    TcpPortNum = this.serverPort + 1;
                    break;

                case 3:
                    temp_tcp = tcpControlPort3;
                    temp_stream = streamControlPort3;
                    TcpPortNum = this.serverPort + 2;
                    break;
            }

            try
            {
                if (temp_tcp == null)
                {
                    temp_tcp = new TcpClient(ipAddress, TcpPortNum);
                }

                temp_tcp.ReceiveTimeout = timeout;

                if (temp_stream == null)
                {
                    temp_stream = temp_tcp.GetStream();
                }

                if (rawData != null)
                {
                    temp_stream.Write(rawData, 0, rawData.Length);
                }
            }
            
            catch (Exception)
            {
                CloseConnections();
                return (false);
            }


            switch (doorID)
            {
                case 1:
                    tcpControlPort = temp_tcp;
                    streamControlPort = temp_stream;
                    break;

                case 2:
                    tcpControlPort2 = temp_tcp;
                    streamControlPort2 = temp_stream;
                    break;

                case 3:
                    tcpControlPort3 = temp_tcp;
                    streamControlPort3 = temp_stream;
                    break;
            }

            return (true);
        }

        /// <summary>
        /// Same framing as the config receive, on the given door stream. Reads block up to the
        /// receive timeout set by the last send, and a timeout surfaces as an exception that
        /// returns false.
        /// </summary>
        private Boolean ReceiveTCPPacket_FromContrtolPort(NetworkStream stream)
        {
            try
            {
                if (stream == null)
                {
                    return (false);
                }

                Array.Clear(tcpReadBuffer, 0, tcpReadBuffer.Length);

                // read packet have
                stream.Read(tcpReadBuffer, 0, 4);

                // validate the packet header
                var length = GetMessageLength(tcpReadBuffer[TcpCommandOffset]);

                if (0 == length)
                {
                    // ok lets figure out the total length - let's read what's available in the buffer
                    while (stream.DataAvailable)
                    {
                        stream.Read(tcpReadBuffer, 0, TcpReadBufferSize);
                    }

                    return false;
                }

                // read the rest
                stream.Read(tcpReadBuffer, TcpCommandOffset + 1, (length - (TcpCommandOffset + 1)));
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }
        
        /// <summary>
        /// Discards pending data on the stream of the door chosen for the update; does nothing
        /// while that stream is not open.
        /// </summary>
        private void FlushTCP_ControlPort()
        {
            NetworkStream temp_stream = null;

            switch (targetUpdateDoorID)
            {
                case 1:
                    temp_stream = streamControlPort;
                    break;

                case 2:
                    temp_stream = streamControlPort2;
                    break;

                case 3:
                    temp_stream = streamControlPort3;
                    break;
            }

            if (temp_stream != null)
            {
                while (temp_stream.DataAvailable)
                {
                    temp_stream.Read(tcpReadBuffer, 0, TcpReadBufferSize);
                }
            }
        }

        /// <summary>
        /// Total frame length for each known reply code, including the 4-byte header. A result of 0
        /// marks an unknown code, which makes both receive methods drain and fail.
        /// </summary>
        private int GetMessageLength(Byte commandCode)
        {
            switch (commandCode)
            {
                case (byte)eControlRsp.eAsyncReport:
                    return (30);

                case (byte)eControlRsp.eGetFreescaleVersion:
                    return (12);

                case (byte)eControlRsp.eGetMicrocodeVersion:
                    return (10);

                case (byte)eControlRsp.eAck:
                    return (6);

                case (byte)eControlRsp.eNak:
                    return (6);

                case (byte)eControlRsp.eReject:
                    return (6);

                case (byte)eControlRsp.eUnsupported:
                    return (6);

                case (byte)eControlRsp.eLoadControl:
                    return (15);

                case (byte)eConfigRsp.ePingResponse:
                    return (16);
            }

            return (0);
        }


        private string GetSubnet(int numBitsCleared)
        {
            string subNetmask = "";

            // find right subnet mask
            switch (32 - numBitsCleared)
            {
                case 0x00:
                    subNetmask = "0.0.0.0";
                    break;

                case 0x01:
                    subNetmask = "128.0.0.0";
                    break;

                case 0x02:
                    subNetmask = "192.0.0.0";
                    break;

                case 0x03:
                    subNetmask = "224.0.0.0";
                    break;

                case 0x04:
                    subNetmask = "240.0.0.0";
                    break;

                case 0x05:
                    subNetmask = "248.0.0.0";
                    break;

                case 0x06:
                    subNetmask = "252.0.0.0";
                    break;

                case 0x07:
                    subNetmask = "254.0.0.0";
                    break;

                case 0x08:
                    subNetmask = "255.0.0.0";
                    break;

                case 0x09:
                    subNetmask = "255.128.0.0";
                    break;

                case 0x0A:
                    subNetmask = "255.192.0.0";
                    break;

                case 0x0B:
                    subNetmask = "255.224.0.0";
                    break;

                case 0x0C:
                    subNetmask = "255.240.0.0";
                    break;

                case 0x0D:
                    subNetmask = "255.248.0.0";
                    break;

                case 0x0E:
                    subNetmask = "255.252.0.0";
                    break;

                case 0x0F:
                    subNetmask = "255.254.0.0";
                    break;

                case 0x10:
                    subNetmask = "255.255.0.0";
                    break;

                case 0x11:
                    subNetmask = "255.255.128.0";
                    break;

                case 0x12:
                    subNetmask = "255.255.192.0";
                    break;

                case 0x13:
                    subNetmask = "255.255.224.0";
                    break;

                case 0x14:
                    subNetmask = "255.255.240.0";
                    break;

                case 0x15:
                    subNetmask = "255.255.248.0";
                    break;

                case 0x16:
                    subNetmask = "255.255.252.0";
                    break;

                case 0x17:
                    subNetmask = "255.255.254.0";
                    break;

                case 0x18:
                    subNetmask = "255.255.255.0";
                    break;

                case 0x19:
                    subNetmask = "255.255.255.128";
                    break;

                case 0x1A:
                    subNetmask = "255.255.255.192";
                    break;

                case 0x1B:
                    subNetmask = "255.255.255.224";
                    break;

                case 0x1C:
                    subNetmask = "255.255.255.240";
                    break;

                case 0x1D:
                    subNetmask = "255.255.255.248";
                    break;

                case 0x1E:
                    subNetmask = "255.255.255.252";
                    break;

                case 0x1F:
                    subNetmask = "255.255.255.254";
                    break;

                case 0x20:
                    subNetmask = "255.255.255.255";
                    break;
            }

            return subNetmask;
        }

        private void ParseIP_To_Buffer(string srcAddress, Byte[] destination, int offset)
        {
            Byte[] assignedIP = System.Net.IPAddress.Parse(srcAddress).GetAddressBytes();
            destination[offset] = assignedIP[0];
            destination[offset + 1] = assignedIP[1];
            destination[offset + 2] = assignedIP[2];
            destination[offset + 3] = assignedIP[3];
        }

        /// <summary>
        /// Every caller reads indexes 0 to 3 of the result, so a password must convert to at least
        /// four bytes.
        /// </summary>
        public static Byte[] String_To_ByteArray(string str)
        {
            return Common.Utility.String_To_ByteArray(str);
        }
        public byte ParseSubnet_To_SubnetBits(string subnet)
        {
            IPAddress subnetIP;
            IPAddress.TryParse(subnet, out subnetIP);
            byte[] subnetBytes = subnetIP.GetAddressBytes();
            // On a little-endian machine BitConverter reads the lowest byte first, so reversing
            // puts the first octet in the top bits.
            Array.Reverse(subnetBytes);
            uint ip = BitConverter.ToUInt32(subnetBytes, 0);

            byte bitCount = 0;
            for (; bitCount < 32; bitCount++)
            {
                ip <<= 1;
                if (0 == ip)
                {
                    break;
                }
            }
            return (byte)(32 - (bitCount + 1));
        }
    }
}
