/*
 * Finds devices on the local networks over UDP, lists them, and pushes communication, remote-host
 * and network settings to the rows the user checks. One UdpClient bound to port 30718 carries
 * discovery broadcasts, the unicast probes for devices added by IP, and the traffic of every
 * ReaderController built from a reply. recv keeps an asynchronous receive loop running on that
 * socket and hands each packet to the UI thread. Each discovery reply becomes a list row, and the
 * Tag of that row's hidden sixth subitem holds the row's ReaderController, which every later
 * action uses to reach the device. Control events call DynamicPnlNav to lay out the visible panels
 * and DynamicInitializeEnable to decide whether the configure buttons are enabled. Configuring
 * reads the current control values into parameter objects and runs one background thread per
 * checked row, which reports its status back through Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Linq;
using Commissioning_Tool.Encryption;
using System.Collections.Concurrent;

namespace Commissioning_Tool
{
    public partial class Main : Form
    {
        //set endpoint to receive
        IPEndPoint receiveFromEndPoint = new IPEndPoint(IPAddress.Any, 0);

        //set endpoint to send
        public static IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Broadcast, 30718);
        /// <summary>
        /// The one UDP socket for the whole form. It is bound in Main_Load, handed to every
        /// ReaderController created in SetDiscoverList, and re-armed for receiving at the end of
        /// each recv call.
        /// </summary>
        private UdpClient Client;
        private TcpClient tcpClient;

        //define global variables
        private bool skipInputValidation;
        private byte[] cmdGetMacID = new byte[6] { 16, 2, 1, 236, 0, 0xFF };
        private byte[] cmdDiscover = new byte[4] { 0, 1, 0, 0xF6 };
        /// <summary>
        /// Copied into the Password field of every parameter set built by the Generate…FromSetup
        /// methods.
        /// </summary>
        private string defaultUpdatePassword = "UPDATE_PASSWORD_PLACEHOLDER";

        //define global constants
        private readonly byte rspDiscoverReader = 0xF7;
        /// <summary>
        /// The original Top values of the movable controls, captured in Main_Load before
        /// DynamicPnlNav first runs. DynamicPnlNav puts a panel or checkbox back at its designer
        /// position when the option that would move it is unchecked.
        /// </summary>
        private int iDiscoverPnlTop;
        private int iModePnlTop;
        private int iAddressPnlTop;
        private int iCloudEndPointPnlTop;
        private int iAddressCkbxTop;
        private int iModeCkbxTop;
        private int iCloseBtnTop;
        /// <summary>
        /// The vertical gap in pixels that DynamicPnlNav leaves between stacked controls. Changing
        /// it shifts every computed Top value and the form height.
        /// </summary>
        private int iComponentSpacer = 9;
        /// <summary>
        /// IP addresses entered through "Add Device By IP". SetDiscoverList marks a reply from any
        /// address in this list as configurable. btnDiscover_Click empties the list, so devices
        /// added by IP have to be added again after each new discovery.
        /// </summary>
        private List<String> addedReadersList;
        /// <summary>
        /// While this is true, DynamicInitializeEnable returns at once. It is set only for the
        /// duration of a column-click re-sort.
        /// </summary>
        private bool skipDynamicInit;

        /// <summary>
        /// Created once in the constructor. ckbxShowReaderInfo_CheckedChanged replaces it if
        /// showing it fails, and Main_FormClosing closes it.
        /// </summary>
        private ReaderInfoDisplay readerInfoForm;
        private HelpForm configHelpForm;
        /// <summary>
        /// Created on the first connectivity test. It is recreated when showing the existing
        /// instance throws.
        /// </summary>
        private ConnectionTestForm connectionTestForm;

        /// <summary>
        /// Enum used for list view  items column order
        /// </summary>
        private enum AvailableUnitsListObjects
        {
            /// <summary>
            /// Names the column positions of a list row. Only IP_ADDRESS is referenced, by
            /// ListViewItemComparer; the rest of the code indexes subitems with the literal numbers
            /// 1, 3, 4 and 5, which follow this order.
            /// </summary>
            CONFIGURE_DEVICE_CKBX,
            MAC_ID,
            MODEL,
            IP_ADDRESS,
            CONFIGURE_STATUS,
            READER_CONTROLLER_OBJECT
        }

        /// <summary>
        /// Selects what SetDiscoverList does with a packet. Its switch acts only on eDiscoverAdd.
        /// </summary>
        enum eActions : byte
        {
            eDiscoverAdd = 0x00,
            eForceBoot = 0x01
        };

        /// <summary>
        /// Lets SetDiscoverList call itself through Control.Invoke with the same three arguments
        /// when it is entered off the UI thread.
        /// </summary>
        private delegate void SetDiscoverListCallback(eActions bytAction, byte[] rawData, string strIPAddress);

        /// <summary>
        /// Turns one discovery reply into a list row and wires up the row's ReaderController. The
        /// caller passes the address the packet came from, which is also the address the row later
        /// matches other replies against.
        /// </summary>
        private void SetDiscoverList(eActions eAction, byte[] rawData, String strIPAddress)
        {
            // ListView items can only be touched on the UI thread. The call re-enters itself there
            // and returns, so the body below always runs on the UI thread.
            if (this.lvDiscoverList.InvokeRequired == true)
            {
                SetDiscoverListCallback eaction = SetDiscoverList;
                this.Invoke(eaction, new object[] { eAction, rawData, strIPAddress });
                return;
            }

            switch (eAction)
            {
                case eActions.eDiscoverAdd:
                    if (rawData == null || rawData.Length < 30) return; //reply too short to hold the MAC ID and IP address

                    // Bytes 24 to 29 of the reply form the device's MAC ID. BitConverter renders
                    // them as six hyphen-separated hex pairs, for example 00-18-C8-01-02-03.
                    string macAdd = BitConverter.ToString(rawData, 24, 6);

                    // The first 8 characters cover the first three MAC bytes, as in "00-18-C8"
                    // from the example above.
                    if (macAdd.Substring(0, 8) != "00-18-C8") return; //Ignore non MELRAVIA devices (though already unicasting to actual devices)

                    //check the list to see if we're already processed this reader
                    foreach (ListViewItem cListViewItem in this.lvDiscoverList.Items)
                    {
                        // Rows are matched by the MAC text in subitem 1, so a second reply from
                        // the same device does not create a duplicate row.
                        if (cListViewItem.SubItems[1].Text.CompareTo(macAdd) == 0)
                        {
                            // Subitem 5's Tag holds the row's ReaderController, set when the row
                            // was added below.
                            ReaderController thisReader = (ReaderController)cListViewItem.SubItems[5].Tag;
                            if (!thisReader.isConfigurable)
                            {
                                cListViewItem.Remove(); //replace the unconfigurable entry with this reply
                                break;
                            }
                            // A row for this MAC already exists and can be configured, so the
                            // reply adds nothing.
                            return; //this MACID is already in the list, so just exit quitely.                            
                        }
                    }

                    // Every controller shares the form's UdpClient and talks to the address the
                    // reply came from.
                    ReaderController readerController = new ReaderController(strIPAddress, Client);
                    readerController.ProcessUDPPacket(rawData);
                    var listViewItem = new ListViewItem(new[] { BitConverter.ToString(rawData, 24, 6), BitConverter.ToString(rawData, 24, 6), readerController.deviceType, rawData[16] + "." + rawData[17] + "." + rawData[18] + "." + rawData[19], " ", " ", " ", " ", " ", " " });
                    lvDiscoverList.Items.Add(listViewItem);
                    // The list has a ListViewItemSorter, so Add may insert the row anywhere. Using
                    // listViewItem.Index after the insert reaches the new row, which Items.Count -
                    // 1 would not.
                    this.lvDiscoverList.Items[listViewItem.Index].SubItems[5].Tag = readerController;

                    //check special list to see if this reader is added by ip
                    foreach (String str in this.addedReadersList)
                    {
                        // A reply from an address the user entered by hand is treated as
                        // configurable, whatever ProcessUDPPacket decided.
                        if (String.Compare(str, strIPAddress) == 0)
                        {
                            readerController.isConfigurable = true;
                        }
                    }
                    // Configurable rows are shown in black and asked for their details right away.
                    // The rest are shown in red and are flagged when btnInitialize_Click runs.
                    if (readerController.isConfigurable)
                    {
                        listViewItem.ForeColor = System.Drawing.Color.Black;
                        readerController.GatherReaderInfo();
                    }
                    else
                    {
                        listViewItem.ForeColor = System.Drawing.Color.Red;
                    }


                    // The first row to arrive re-evaluates the buttons, because the list has just
                    // stopped being empty.
                    if (this.lvDiscoverList.Items.Count == 1)
                    {
                        DynamicInitializeEnable();
                    }

                    // While the configure button is disabled, a failure icon and its tooltip left
                    // over from an earlier run are cleared.
                    if (this.btnInitialize.Enabled == false)
                    {
                        //This just cleans up the tooltips and image if we've had a failed configuration 
                        this.picReaderComm.Image = null;
                        toolTip1.SetToolTip(this.picReaderComm, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Receive messages from all devices on network
        /// </summary>
        /// <param name="res">Asynchronous Callback Result</param>
        private void recv(IAsyncResult res)
        {
            // The socket's completion callback runs on a worker thread. Re-entering through Invoke
            // makes EndReceive, the list lookups and the re-arm below all run on the UI thread.
            if (this.lvDiscoverList.InvokeRequired == true)
            {

                this.Invoke((Action)(() =>
                {
                    recv(res);
                }));
                return;
            }

            // Fills receiveFromEndPoint with the sender's address, which names the device for the
            // rest of this packet.
            byte[] received = Client.EndReceive(res, ref receiveFromEndPoint);

            if (received == null || received.Length < 4)
            {
                //too short to carry a response code, continue receiving
                Client.BeginReceive(new AsyncCallback(recv), null);
                return;
            }

            //extract IP address from message
            var foundIPaddr = receiveFromEndPoint.Address.GetAddressBytes();
            string ipString = foundIPaddr[0] + "." + foundIPaddr[1] + "." + foundIPaddr[2] + "." + foundIPaddr[3];
            string bits = BitConverter.ToString(received);
            Console.WriteLine("Message received from {0} ", ipString);
            Console.WriteLine("Received {0}: {1}", received[3], bits);

            // Byte 3 holds the response code, and only a discovery response creates or replaces a
            // row.
            if (received[3] == rspDiscoverReader)
            {
                SetDiscoverList(eActions.eDiscoverAdd, received, ipString);
            }
            else
            {
                //check the list to see if we're already processed this reader
                int iItemIndexToUpdate = -1;
                // Any other reply is routed to the row whose IP Address column equals the sender's
                // address. Packets from addresses with no row are dropped.
                foreach (ListViewItem cListViewItem in this.lvDiscoverList.Items)
                {
                    if (cListViewItem.SubItems[3].Text == ipString)
                    {
                        iItemIndexToUpdate = cListViewItem.Index;
                        break;
                    }
                }

                if (iItemIndexToUpdate != -1)
                {
                    ReaderController readerController = (ReaderController)this.lvDiscoverList.Items[iItemIndexToUpdate].SubItems[5].Tag;
                    // ProcessUDPPacket returns true when the controller accepted the packet. Only
                    // then is the info window refreshed.
                    if (readerController.ProcessUDPPacket(received))
                    {
                        // The info window follows only while "Show Reader Info" is checked and
                        // exactly one row is selected.
                        if (ckbxShowReaderInfo.Checked && this.lvDiscoverList.SelectedItems.Count == 1)
                        {
                            readerInfoForm.UpdateReaderInfo((ReaderController)this.lvDiscoverList.Items[iItemIndexToUpdate].SubItems[5].Tag);
                        }
                    }
                }
            }


            //continue receiving
            Client.BeginReceive(new AsyncCallback(recv), null);
        }

        /// <summary>
        /// Refreshes the reader info window for one controller. An unconfigurable reader gets the
        /// unconfigurable view, passing its subnetError flag. A configurable one is asked again
        /// through GatherReaderInfo, and recv later calls UpdateReaderInfo whenever
        /// ProcessUDPPacket accepts a packet for it.
        /// </summary>
        private void UpdateReaderInfoDisplay(ReaderController reader)
        {

            readerInfoForm.UpdateClearInfo();

            if (!reader.isConfigurable)
            {
                if (reader.subnetError)
                {
                    readerInfoForm.UpdateUnconfigurableReader(true);
                }
                else
                {
                    readerInfoForm.UpdateUnconfigurableReader(false);
                }

            }
            else
            {
                reader.GatherReaderInfo();
            }

        }

        /// <summary>
        /// Unchecking the box raises ckbxShowReaderInfo_CheckedChanged, which hides readerInfoForm,
        /// so the checkbox and the window stay in step.
        /// </summary>
        public void ReaderInfoClosing()
        {
            ckbxShowReaderInfo.Checked = false;
        }

        /// <summary>
        /// InitializeComponent has to run first, because the two helper forms and the list columns
        /// below rely on the controls it creates.
        /// </summary>
        public Main()
        {
            this.InitializeComponent();
            this.configHelpForm = new HelpForm();
            this.readerInfoForm = new ReaderInfoDisplay();
            // The columns are added in the order that AvailableUnitsListObjects and the literal
            // subitem indices assume. Column 0, 22 pixels wide, holds the check box, and its width
            // is locked by the ColumnWidth handlers.
            this.lvDiscoverList.Columns.Add("", 22);
            this.lvDiscoverList.Columns.Add("Mac ID", 126);
            this.lvDiscoverList.Columns.Add("Model", 50);
            this.lvDiscoverList.Columns.Add("IP Address", 110);
            this.lvDiscoverList.Columns.Add("Complete", 70);
            // A width of 0 keeps the controller column out of sight. Its subitems only carry the
            // ReaderController in their Tag.
            this.lvDiscoverList.Columns.Add("ReaderControllerObject", 0);
        }

        /// <summary>
        /// One host choice for cbxHostUrl. Name is the shown text and URLValue is what
        /// SelectedValue returns.
        /// </summary>
        class URLs
        {
            public String Name { get; set; }
            public String URLValue { get; set; }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The last entry, "Custom Host URL...", is the one cbxHostUrl_SelectedIndexChanged
            // treats as the custom choice.
            var urlValues = new List<URLs>
            {
                new URLs { Name = "isonaspureaccesscloud.example", URLValue = "isonaspureaccesscloud.example" },
                new URLs { Name = "isonaspureaccess.example",      URLValue = "isonaspureaccess.example" },
                new URLs { Name = "isonaspureaccessdemo.example",  URLValue = "isonaspureaccessdemo.example" },
                new URLs { Name = "Custom Host URL...",            URLValue = "isonaspureaccessdemo.example" }
            };
            this.cbxHostUrl.DataSource = urlValues;
            this.cbxHostUrl.DisplayMember = "Name";
            this.cbxHostUrl.ValueMember = "URLValue";
            // Selecting index 0 raises cbxHostUrl_SelectedIndexChanged, which sets the normal
            // background colour.
            this.cbxHostUrl.SelectedIndex = 0;

            // The designer positions are saved here, before DynamicPnlNav moves anything, so that
            // they can be restored later.
            this.iDiscoverPnlTop = this.pnlDiscover.Top;
            this.iModePnlTop = this.pnlMode.Top;
            this.iAddressPnlTop = this.pnlAddress.Top;
            this.iCloudEndPointPnlTop = this.pnlCloudEndPoint.Top;
            this.iAddressCkbxTop = this.ckbxNetworkAddressing.Top;
            this.iModeCkbxTop = this.ckbxMode.Top;
            this.iCloseBtnTop = this.btnClose.Top;
            this.skipDynamicInit = false;

            // Rows sort by MAC ID (column 1) in ascending order from the first row added.
            this.lvDiscoverList.ListViewItemSorter = new ListViewItemComparer(1, SortOrder.Ascending);

            // Passing "/adv" as the first argument, in any case, shows the advanced checkboxes,
            // opens the reader info window and turns off key filtering in the address fields.
            String[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                if (args[1].ToLower() == "/adv")
                {
                    this.ckbxMode.Visible = true;
                    this.ckbxNetworkAddressing.Visible = true;
                    this.ckbxShowReaderInfo.Checked = true;
                    this.ckbxShowReaderInfo.Visible = true;
                    this.skipInputValidation = true;
                    this.readerInfoForm.Show();
                }
            }

            // The list has to exist before the first discovery reply reaches SetDiscoverList.
            this.addedReadersList = new List<String>();
            // Lays out the form for the current mode before anything is discovered.
            DynamicPnlNav();

            //initialize communication object
            try
            { 
                // Binding the fixed local port 30718 fails if another process already holds it,
                // which leads to the catch below.
                Client = new UdpClient(30718);
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) // SIO_UDP_CONNRESET is Windows only
                    Client.Client.IOControl((IOControlCode)(-1744830452), new byte[4], null);
                //from https://stackoverflow.com/questions/21056239/socket-receivefrom-is-observed-to-miss-the-packets                
                Client.Client.ReceiveBufferSize = 5000;
                // The receive loop is started only once, here. Every later receive is armed again
                // from within recv.
                try
                {
                    Client.BeginReceive(new AsyncCallback(recv), Client);
                }
                catch (Exception f)
                {
                    System.Windows.Forms.MessageBox.Show(f.ToString());
                }
            }
            catch (Exception)
            { 
                 // Without the port the tool cannot receive replies, so it tells the user and
                 // exits.
                 System.Windows.Forms.MessageBox.Show("Discovery Port in Use - Stop Duplicate Applications - Stopping", "Cannot Proceed");
                 Application.Exit();
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            readerInfoForm.Close();
        }

        /// <summary>
        /// The last list entry is the custom-host choice and gets the highlight background. Any
        /// other entry gets the Control colour. With 4 entries, index 3 counts as custom.
        /// </summary>
        private void cbxHostUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxHostUrl.SelectedIndex + 1 == cbxHostUrl.Items.Count) //Custom address              
            {
                cbxHostUrl.BackColor = SystemColors.HighlightText;
            }
            else
            {
                cbxHostUrl.BackColor = SystemColors.Control;
            }
        }

        private void ckbxStaticIP_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnStatic.Checked)
            {
                gbxReaderComm.Show();
            }
            else
            {
                gbxReaderComm.Hide();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Starts a fresh discovery. It resets the list, the icons, the check-all box and the
        /// added-by-IP list, then sends cmdDiscover to the broadcast address of each active wired
        /// or wireless adapter. Replies arrive later through recv.
        /// </summary>
        private void btnDiscover_Click(object sender, EventArgs e)
        {
            var ipAddressList      = new List<IPAddress>();
            var physicalAddressList = new List<PhysicalAddress>();

            var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            readerInfoForm.UpdateClearInfo();
            // The green icon marks that a discovery has been sent. It does not mean any device
            // answered.
            this.picDiscover.Image = this.imageListIcons.Images[1];
            this.picReaderComm.Image = null;
            // Removing every row drops the ReaderControllers in their Tags. Replies to the new
            // broadcast rebuild the rows.
            this.lvDiscoverList.Items.Clear();
            this.btnInitialize.Enabled = false;
            this.btnInitialize.BackColor = Color.LightGray;
            this.ckbxSelectAll.Checked = false;
            this.addedReadersList.Clear();
            // A new comparer brings the sort back to MAC ascending after any column clicks.
            this.lvDiscoverList.ListViewItemSorter = new ListViewItemComparer(1, SortOrder.Ascending); //reset sort
            foreach (NetworkInterface nicAdapter in networkInterfaces)
            {
                // Only Ethernet and Wi-Fi adapters are used. Loopback, tunnel and other adapter
                // types are skipped.
                if (nicAdapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet
                    || nicAdapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    foreach (var addr in nicAdapter.GetIPProperties().UnicastAddresses)
                    {
                        Console.WriteLine(addr.Address);
                        // Only IPv4 addresses on adapters that are up are used. The
                        // physicalAddressList check takes just the first qualifying address of
                        // each adapter, so an adapter with two IPv4 addresses is broadcast on
                        // once.
                        if (    addr.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                            &&  nicAdapter.OperationalStatus == OperationalStatus.Up
                            && !addr.Address.Equals(IPAddress.Loopback)
                            &&  physicalAddressList.IndexOf(nicAdapter.GetPhysicalAddress()) == -1)
                        {
                            //compute the broadcast address of this adapter
                            var ipAddressBytes       = addr.Address.GetAddressBytes();
                            var subnetMaskAddrBytes  = addr.IPv4Mask.GetAddressBytes();
                            var strBroadcastAddress  = Convert.ToString((ipAddressBytes[0] | (subnetMaskAddrBytes[0] ^ 255))) + "." + Convert.ToString((ipAddressBytes[1] | (subnetMaskAddrBytes[1] ^ 255))) + "." + Convert.ToString((ipAddressBytes[2] | (subnetMaskAddrBytes[2] ^ 255))) + "." + Convert.ToString((ipAddressBytes[3] | (subnetMaskAddrBytes[3] ^ 255)));
                            ipAddressList.Add(IPAddress.Parse(strBroadcastAddress));
                            physicalAddressList.Add(nicAdapter.GetPhysicalAddress());
                        }
                    }
                }
            }

            //send to broadcast addresses
            Client.EnableBroadcast = true;
            // The same discovery command goes to each adapter's subnet broadcast on port 30718,
            // the port devices answer from.
            byte[] send_buffer = this.cmdDiscover;
            for (int i = 0; i < ipAddressList.Count; i++)
            {
                IPEndPoint broadcastEndPoint = new IPEndPoint(ipAddressList[i], 30718);
                Client.Send(send_buffer, send_buffer.Length, broadcastEndPoint);
            }
        }

        //this is to import data to run a connectivity test
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The test window is created on first use and shown again after that. If showing the
            // kept instance throws, a new window is made in its place.
            try
            {
                if (this.connectionTestForm == null)
                {
                    this.connectionTestForm = new ConnectionTestForm();
                    this.connectionTestForm.Owner = this;
                    this.connectionTestForm.Show();
                    return;
                }

                this.connectionTestForm.Owner = this;
                this.connectionTestForm.Show();
            }
            catch
            {
                this.connectionTestForm = new ConnectionTestForm();
                this.connectionTestForm.Owner = this;
                this.connectionTestForm.Show();
            }
        }

        /// <summary>
        /// Sends only the DHCP or static addressing to each checked row, one after another on the
        /// UI thread.
        /// </summary>
        private void btnSetNetworking_Click(object sender, EventArgs e)
        {
            if (this.lvDiscoverList.Items.Count > 0)
            {
                foreach (ListViewItem cListViewItem in this.lvDiscoverList.Items)
                {
                    if (cListViewItem.Checked)
                        ConfigureReadersIPOnly(cListViewItem.Index);
                }
            }
        }
        /// <summary>
        /// Sends network settings to one row and records the outcome. The icon starts green and the
        /// row's status is cleared, then the row shows "Yes" or "Failed". A failure turns the icon
        /// red and appends the row's MAC ID to the icon's tooltip.
        /// </summary>
        private void ConfigureReadersIPOnly(int SelectedItemIndex)
        {
            this.picReaderComm.Image = imageListIcons.Images[1];
            toolTip1.SetToolTip(this.picReaderComm, null);
            this.lvDiscoverList.Items[SelectedItemIndex].SubItems[4].Text = " ";
            ReaderController readerController = (ReaderController)this.lvDiscoverList.Items[SelectedItemIndex].SubItems[5].Tag;
            // SetNetworkSettingsOverUDP returns the success flag that drives the status text
            // below.
            bool bRet = readerController.SetNetworkSettingsOverUDP(GenerateNetworkingParamsFromSetup(readerController));
            if (bRet)
                this.lvDiscoverList.Items[SelectedItemIndex].SubItems[4].Text = "Yes";
            else
            {
                this.lvDiscoverList.Items[SelectedItemIndex].SubItems[4].Text = "Failed";
                this.picReaderComm.Image = imageListIcons.Images[0];
                toolTip1.SetToolTip(this.picReaderComm, BuildToolTip(picReaderComm, "Connection Failed to " + this.lvDiscoverList.Items[SelectedItemIndex].SubItems[1].Text));
            }
        }

        /// <summary>
        /// Configures every checked row. It first gathers the checked indices, clears their status
        /// and tooltips, and warns once if any checked row is marked not configurable. It then
        /// starts one background thread per row.
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            var subnetError        = false;
            var selectedItemsCount = 0;

            // The first pass only counts checked rows, which sizes the index array for the second
            // pass.
            foreach (var selectedItem in this.lvDiscoverList.Items)
            {
                if (((ListViewItem)selectedItem).Checked)
                {
                    selectedItemsCount++;
                }
            }

            if (selectedItemsCount > 0)
            {
                var selectedIndices = new int[selectedItemsCount];

                var i = 0;
                foreach (ListViewItem cListViewItem in this.lvDiscoverList.Items)
                {
                    if (cListViewItem.Checked)
                        selectedIndices[i++] = cListViewItem.Index;
                }

                //check for unreachable subnets and clear status column
                foreach (int index in selectedIndices)
                {
                    // Rows the discovery marked not configurable raise the warning. The threads
                    // below are still started for every checked index.
                    if (!((ReaderController)this.lvDiscoverList.Items[index].SubItems[5].Tag).isConfigurable)
                    {
                        subnetError = true;
                    }
                    this.lvDiscoverList.Items[index].SubItems[4].Text = " ";
                    this.lvDiscoverList.Items[index].ToolTipText = "";
                }

                if (subnetError)
                {
                    MessageBox.Show("At least one device is located on an unreachable subnet or is invalid. \r\nYour changes will be applied to the selected readers that can be reached. \r\r\nConnect your PC to the same subnet or manually change device configuration using advanced settings to allow this device to be addressed.\r\n");
                }
                this.picReaderComm.Image = null;
                toolTip1.SetToolTip(this.picReaderComm, null);

                if (selectedIndices.Length == 0)
                    return;

                i = 0;
                for (; i < selectedIndices.Length; i++) //configure selected readers with setup parameters
                {
                    // The controller and index are copied into variables declared inside the loop,
                    // so each thread's lambda captures its own row instead of the shared counter
                    // i.
                    var targetController = (ReaderController)this.lvDiscoverList.Items[selectedIndices[i]].SubItems[5].Tag;
                    var index = selectedIndices[i];
                    new System.Threading.Thread(() =>
                    {
                        ConfigureReader(targetController, index);
                    }) { IsBackground = true }.Start();

                    // Thread starts are staggered on the UI thread. The first of every five waits
                    // 100 ms and the others 500 ms, so for 6 rows the waits are 100, 500, 500,
                    // 500, 500 and 100 ms.
                    System.Threading.Thread.Sleep(i % 5 == 0 ? 100 : 500);
                }
            }
        }

        /// <summary>
        /// Runs on a background thread for one row. It marks the row "Queued", builds both
        /// parameter sets, writes the communications settings and then, only if that worked, the
        /// remote-host settings. It then marks the row "Yes" or "Failed" and closes the
        /// controller's connections.
        /// </summary>
        private void ConfigureReader(ReaderController controller, int index)
        {
            var success          = false;
            // A Random is made on each call. Next(250, 2000) gives a pause from 250 to 1999 ms.
            var rnd              = new Random();

            ReaderController.SetCommunicationsParams      setCommunicationParams;
            ReaderController.SetRemoteHostParams          setRemoteHostSettings;

            UIInvoke_UpdateListViewItemStatus(index, "Queued");
            // GenerateCommunicationParamsFromSetup reads controls without Invoke, while
            // GenerateRemoteHostParamsFromSetup marshals itself onto the UI thread.
            setCommunicationParams      = GenerateCommunicationParamsFromSetup(controller);
            setRemoteHostSettings       = GenerateRemoteHostParamsFromSetup(controller);

            // The remote-host write is attempted only if this call returns true.
            success = controller.SetCommunicationsSettings(setCommunicationParams, false);
            if (success)
            {
                Thread.Sleep(rnd.Next(250, 2000));     // avoid problems with the first write buffer being overwritten
                success = controller.SetRemoteHostSettings(setRemoteHostSettings, true);
            }

            if (controller.isRC03Classic)
            {
                System.Threading.Thread.Sleep(1500);    // RC03 classic required delay between packets to avoid misoperation
            }

            if (!success)
                UIInvoke_UpdateListViewItemStatus(index, "Failed");
            else
                UIInvoke_UpdateListViewItemStatus(index, "Yes");

            // The pause comes before CloseConnections.
            Thread.Sleep(200);
            controller.CloseConnections();
        }

        /// <summary>
        /// Writes a status word into column 4 of the row at selectedIndex, and can be called from
        /// any thread. The index is the row's position when its thread was started.
        /// </summary>
        private void UIInvoke_UpdateListViewItemStatus(int selectedIndex, string text)
        {
            if (this.lvDiscoverList.InvokeRequired == true)
            {
                this.Invoke((Action)(() =>
                {
                    UIInvoke_UpdateListViewItemStatus(selectedIndex, text);
                }));
                return;
            }

            lvDiscoverList.Items[selectedIndex].SubItems[4].Text = text;

            // Only "Failed" changes the icon. It turns red, and the row's MAC ID is appended to
            // the existing tooltip through BuildToolTip.
            if (text == "Failed")
            {
                this.picReaderComm.Image = imageListIcons.Images[0];
                toolTip1.SetToolTip(this.picReaderComm, BuildToolTip(picReaderComm, "Connection Failed to " + this.lvDiscoverList.Items[selectedIndex].SubItems[1].Text));
            }
        }

        /// <summary>
        /// Appends a line to a control's current tooltip, so several failures build up. A tip of
        /// "Connection Failed to A" becomes "Connection Failed to A" plus a new line and
        /// "Connection Failed to B". An empty tip just gets the new text.
        /// </summary>
        private string BuildToolTip(Control theComponent, string TipText)
        {
            var OrigTipText   = toolTip1.GetToolTip(theComponent);
            if (OrigTipText.Length > 0)
                return OrigTipText + Environment.NewLine + TipText;
            else
                return TipText;
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow only numbers
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Runs on every selection change. It re-evaluates the buttons, then shows the focused
        /// row's reader in the info window when exactly one row is selected and the window is
        /// enabled, and clears the window otherwise. Any exception during the display update is
        /// ignored.
        /// </summary>
        private void lvDiscoverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DynamicInitializeEnable();
            try
            {
                if (ckbxShowReaderInfo.Checked && this.lvDiscoverList.SelectedItems.Count == 1)
                {
                    UpdateReaderInfoDisplay((ReaderController)this.lvDiscoverList.Items[this.lvDiscoverList.FocusedItem.Index].SubItems[5].Tag);
                }
                else
                {
                    this.readerInfoForm.UpdateClearInfo();
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Each check or uncheck, including those made by ckbxSelectAll, re-runs the enable logic.
        /// </summary>
        private void lvDiscoverList_CheckedChanged(object sender, ItemCheckedEventArgs e)
        {
            DynamicInitializeEnable(); // update ui
        }

        /// <summary>
        /// The static-address group box is editable only while Static IP is chosen. DHCP leaves it
        /// disabled.
        /// </summary>
        private void rbtnStatic_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.gbxReaderComm.Enabled = true;
            }
            else
            {
                this.gbxReaderComm.Enabled = false;
            }
            DynamicInitializeEnable();
        }

        /// <summary>
        /// Both advanced checkboxes only change which panels show and where, so they re-run the
        /// layout.
        /// </summary>
        private void ckbxNetworkAddressing_CheckedChanged(object sender, EventArgs e)
        {
            DynamicPnlNav();
        }

        private void ckbxMode_CheckedChanged(object sender, EventArgs e)
        {
            DynamicPnlNav();
        }

        /// <summary>
        /// Sets elements to correct position dynamically
        /// </summary>
        private void DynamicPnlNav()
        {
            // ckbxMode.Visible serves as the advanced-mode flag here and in
            // GenerateCommunicationParamsFromSetup and GenerateRemoteHostParamsFromSetup.
            // btnOpMode_Click and the "/adv" start-up switch set it.
            if (this.ckbxMode.Visible) // we're in advanced mode.
            {
                pnlCloudEndPoint.Enabled = true;
                lblDNS.Visible = true;
                txtDNS.Visible = true;

                // dynamic
                pnlCloudEndPoint.Height = txtPort.Bottom + iComponentSpacer;


                // Each shown panel is placed 9 pixels below the control above it. If
                // ckbxMode.Bottom is 324, pnlMode.Top becomes 333.
                if (ckbxMode.Checked)
                {
                    pnlMode.Top = ckbxMode.Bottom + iComponentSpacer;
                    // Client mode needs the host address panel below the mode panel. Server mode
                    // hides that panel and moves the next checkboxes up under pnlMode.
                    if (this.rbtnClient.Checked)
                    {
                        pnlCloudEndPoint.Top = this.pnlMode.Bottom + iComponentSpacer;
                        pnlCloudEndPoint.Visible = true;
                        ckbxNetworkAddressing.Top = pnlCloudEndPoint.Bottom + iComponentSpacer;
                        ckbxShowReaderInfo.Top = pnlCloudEndPoint.Bottom + iComponentSpacer;
                    }
                    else
                    {
                        pnlCloudEndPoint.Visible = false;
                        ckbxNetworkAddressing.Top = pnlMode.Bottom + iComponentSpacer;
                        ckbxShowReaderInfo.Top = pnlMode.Bottom + iComponentSpacer;
                    }
                }
                else
                {
                    // With the mode option unchecked, the mode panel and the checkboxes below it
                    // go back to their designer positions.
                    pnlMode.Top = iModePnlTop;
                    ckbxNetworkAddressing.Top = iAddressCkbxTop;
                    ckbxShowReaderInfo.Top = iAddressCkbxTop;
                }

                if (ckbxNetworkAddressing.Checked)
                {
                    pnlAddress.Top = ckbxNetworkAddressing.Bottom + iComponentSpacer;
                }
                else
                {
                    pnlAddress.Top = iAddressPnlTop;
                }


                // Visibility is set from the checkbox states after positioning, so these three
                // lines decide what shows whichever branch ran above.
                pnlMode.Visible = ckbxMode.Checked;
                pnlCloudEndPoint.Visible = ckbxMode.Checked && rbtnClient.Checked;
                pnlAddress.Visible = ckbxNetworkAddressing.Checked;

                // The Close button goes under the lowest visible block. Below, the stack above it
                // is rebuilt from its new Top.
                if (pnlAddress.Visible)
                {
                    btnClose.Top = pnlAddress.Bottom + iComponentSpacer;
                }
                else
                {
                    btnClose.Top = ckbxNetworkAddressing.Bottom + iComponentSpacer;
                }

            }
            else // we're not in advanced mode.
            {
                // Basic mode shows only the host address panel, cut down to the URL row with DNS
                // hidden. It sits under the check-all box, and Close goes below it.
                ckbxMode.Visible = false;
                ckbxNetworkAddressing.Visible = false;
                ckbxShowReaderInfo.Visible = false;
                pnlMode.Visible = false;
                pnlAddress.Visible = false;

                pnlCloudEndPoint.Top = ckbxSelectAll.Bottom + iComponentSpacer;
                lblDNS.Visible = false;
                txtDNS.Visible = false;

                // dynamic
                pnlCloudEndPoint.Height = cbxHostUrl.Bottom + iComponentSpacer + 0;

                pnlCloudEndPoint.Enabled = true;
                pnlCloudEndPoint.Visible = true;

                btnClose.Top = pnlCloudEndPoint.Bottom + iComponentSpacer;
            }

            // move to proper line
            this.btnOpMode.Top = this.btnClose.Top;
            // Update Firmware sits 9 pixels above Close, and Encryption 9 pixels above that. With
            // Close at Top 600 and 23-pixel buttons, these become 568 and 536.
            this.btnFirmwareUpdate.Top = (this.btnClose.Top) - iComponentSpacer - btnFirmwareUpdate.Height;
            this.btnEncryption.Top = (this.btnFirmwareUpdate.Top) - iComponentSpacer - btnEncryption.Height;


            DynamicInitializeEnable();
            // The window height follows the layout: Close's bottom plus one gap.
            this.ClientSize = new Size(this.ClientSize.Width, btnClose.Bottom + iComponentSpacer);
        }

        /// <summary>
        /// Enable/disable the Configure selected unit button
        /// </summary>
        private void DynamicInitializeEnable()
        {
            // Set only while a column click re-sorts the list.
            if (skipDynamicInit)
                return;

            Boolean bValid = false;
            // The button's caption records the current mode. "Advanced Settings" is shown in basic
            // mode, where one checked row is enough to enable configuring.
            if (this.btnOpMode.Text == "Advanced Settings")
            {
                lblWarning.Visible = false;
                //we're basic looking fields.
                foreach (ListViewItem selectedDevice in lvDiscoverList.Items)
                {
                    if (selectedDevice.Checked)
                        bValid = true;
                }

                if (bValid)
                {
                    this.btnInitialize.Enabled = true;
                    this.btnInitialize.BackColor = Color.DodgerBlue;
                }
                else
                {
                    this.btnInitialize.Enabled = false;
                    this.btnInitialize.BackColor = Color.LightGray; ;
                }
                return;
            }
            else
            {
                // we're advanced looking
                if (ckbxNetworkAddressing.Checked && rbtnStatic.Checked)
                {
                    //If network addressing and static, we can only do one at a time based upon current limits
                    foreach (ListViewItem selectedDevice in lvDiscoverList.Items)
                    {
                        // With static addressing in advanced mode, bValid ends true only if
                        // exactly one row is checked. A second checked row sets it back to false
                        // and stops the scan.
                        if (selectedDevice.Checked)
                        {
                            if (!bValid)
                            {
                                bValid = true;
                            }
                            else
                            {
                                bValid = false;
                                break;
                            }
                        }
                    }

                    if (bValid)
                    {
                        // Each of the four address fields needs exactly three dots. Only after
                        // that check is the last character read, so an empty field never reaches
                        // the index below.
                        if (txtIPAddress.Text.Count(x => x == '.') != 3
                            || txtSubnet.Text.Count(x => x == '.') != 3
                            || txtGateway.Text.Count(x => x == '.') != 3
                            || txtDNS.Text.Count(x => x == '.') != 3)
                        {
                            this.btnInitialize.Enabled = false;
                            this.btnInitialize.BackColor = Color.LightGray; ;
                            this.btnSetNetworking.Enabled = false;
                            this.btnSetNetworking.BackColor = Color.LightGray;
                        }
                        else if (txtIPAddress.Text[txtIPAddress.Text.Length - 1] != '.'
                            && txtSubnet.Text[txtSubnet.Text.Length - 1]  != '.'
                            && txtGateway.Text[txtGateway.Text.Length - 1] != '.'
                            && txtDNS.Text[txtDNS.Text.Length - 1]  != '.')
                        {
                            this.btnInitialize.Enabled = true;
                            this.btnInitialize.BackColor = Color.DodgerBlue;
                            this.btnSetNetworking.Enabled = true;
                            this.btnSetNetworking.BackColor = Color.DodgerBlue;
                        }
                        else
                        {
                            this.btnInitialize.Enabled = false;
                            this.btnInitialize.BackColor = Color.LightGray; ;
                            this.btnSetNetworking.Enabled = false;
                            this.btnSetNetworking.BackColor = Color.LightGray;
                        }
                    }
                    else
                    {
                        this.btnInitialize.Enabled = false;
                        this.btnInitialize.BackColor = Color.LightGray; ;
                        this.btnSetNetworking.Enabled = false;
                        this.btnSetNetworking.BackColor = Color.LightGray;
                    }
                }
                else //not showing basic, or networkaddressing and dhcp
                {
                    foreach (ListViewItem selectedDevice in lvDiscoverList.Items)
                    {
                        if (selectedDevice.Checked)
                            bValid = true;
                    }

                    if (bValid)
                    {
                        this.btnInitialize.Enabled = true;
                        this.btnInitialize.BackColor = Color.DodgerBlue;
                        this.btnSetNetworking.Enabled = true;
                        this.btnSetNetworking.BackColor = Color.DodgerBlue;
                    }
                    else
                    {
                        this.btnInitialize.Enabled = false;
                        this.btnInitialize.BackColor = Color.LightGray; ;
                        this.btnSetNetworking.Enabled = false;
                        this.btnSetNetworking.BackColor = Color.LightGray;
                    }
                }
            }
            // Static addressing with more than one selected row shows the warning and turns off
            // network-only configuring. This looks at selected rows, not checked rows.
            if (ckbxNetworkAddressing.Checked && rbtnStatic.Checked && (this.lvDiscoverList.SelectedItems.Count > 1))
            {
                lblWarning.Visible = true;
                this.btnSetNetworking.Enabled = false;
                this.btnSetNetworking.BackColor = Color.LightGray;
            }
            else
            {
                lblWarning.Visible = false;
            }
        }

        //Deny non numeric charaters and only accept valid ip address
        private void txtIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In "/adv" mode every key goes through unfiltered, and the buttons are not
            // re-evaluated from here.
            if (skipInputValidation)
                return;

            // Only digits, '.' and backspace (character 8) are considered. Any other key is
            // swallowed by the outer else.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 8)
            {
                string thisString = (sender as TextBox).Text;

                // The dot count is the length lost when dots are removed. A fourth dot is refused,
                // since an address has four octets.
                int dotCheck = thisString.Length - thisString.Replace(".", "").Length;
                if (dotCheck > 3 || (e.KeyChar == '.' && dotCheck == 3))
                {
                    e.Handled = true;
                }
                else
                {
                    // Catch when user tries to start an address with a "."
                    if (e.KeyChar == '.')
                    {
                        if ((sender as TextBox).Text.Length == 0)
                        {
                            e.Handled = true;
                        }
                        else if (!Char.IsDigit((sender as TextBox).Text[(sender as TextBox).Text.Length - 1]))
                        {
                            e.Handled = true;
                        }
                    }

                    if (!e.Handled)
                    {
                        // The text is judged as if the key were appended at the end, then split
                        // into octets. With "192.168.1" and key '0' the parts are 192, 168 and 10.
                        string[] arrNumbers = ((sender as TextBox).Text + e.KeyChar.ToString()).Split('.');

                        for (int i = 0; i < arrNumbers.Length; i++)
                        {
                            int num;
                            // Empty parts, such as the one after a trailing dot, fail to parse and
                            // are skipped. Values above 255 are refused by the else below, so
                            // typing "300" stops at the second 0.
                            if (Int32.TryParse(arrNumbers[i], out num))
                            {
                                if (num >= 0 && num <= 255)
                                {
                                    // Filter out 0.x.x.x, 255.x.x.x, x.x.x.0
                                    if ((i == 0 && (num == 0 || num == 255)) || (i == 3 && num == 0))
                                    {
                                        e.Handled = true;
                                        break;
                                    }

                                    // The second and third octets may not be "00". A multi-digit
                                    // octet that starts with 0 is refused as a digit is typed, so
                                    // "10.0" followed by '5' is rejected.
                                    if (i > 0 && i < 3 && num == 0 && arrNumbers[i].Length > 1)
                                    {
                                        e.Handled = true;
                                        break;
                                    }
                                    else if (i > 0 && i < 3 && num > 0 && arrNumbers[i][0] == '0' && Char.IsDigit(e.KeyChar))
                                    {
                                        e.Handled = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    e.Handled = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                e.Handled = true;
            }


            // The text and caret are saved before the field is briefly given the text it would
            // have after this key. DynamicInitializeEnable then judges that text, and the saved
            // text and caret are put back. The TextBox itself inserts the key unless e.Handled is
            // true.
            var strTemp = (sender as TextBox).Text;
            var iCurrentPos = (sender as TextBox).SelectionStart;
            // Added to prevent from clearing IP address as user types
            if (e.KeyChar == 8) // backspace clips the tailing character
            {
                if (strTemp.Length > 0)
                {
                    (sender as TextBox).Text = strTemp.Substring(0, strTemp.Length - 1);
                }

                DynamicInitializeEnable();
            }
            else // set text
            {
                (sender as TextBox).Text = (sender as TextBox).Text + e.KeyChar.ToString();
                DynamicInitializeEnable();
            }
            // Storing string and replacing back into text field
            (sender as TextBox).Text = strTemp;
            (sender as TextBox).SelectionStart = iCurrentPos;
            (sender as TextBox).SelectionLength = 0;
        }

        /// <summary>
        /// Digit validation for SubNetMask
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Key Press Event Arguments</param>
        private void txtSubnet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same bypass as for the address fields in "/adv" mode.
            if (skipInputValidation)
                return;

            //numbers, physical decimal or backspace
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 8)
            {
                //find count of chars to prevent from overrunning
                string thisString = (sender as TextBox).Text;

                //reference limit to 4 sections
                int dotCheck = thisString.Length - thisString.Replace(".", "").Length;
                if (dotCheck > 3 || (e.KeyChar == '.' && dotCheck == 3))
                {
                    e.Handled = true;
                }
                else
                {
                    if (e.KeyChar == '.')
                    {
                        // Catch when user tries to start an address with a "."
                        if ((sender as TextBox).Text.Length == 0)
                        {
                            e.Handled = true;
                        }
                        else if (!Char.IsDigit((sender as TextBox).Text[(sender as TextBox).Text.Length - 1]))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // Typing a dot is allowed only when the octet just finished is one of
                            // the values in this array. "255.255.25" followed by '.' is refused
                            // because 25 is not listed.
                            byte[] arrValues = { (byte)0, (byte)128, (byte)192, (byte)224, (byte)240, (byte)248, (byte)252, (byte)254, (byte)255 };
                            string[] arrNumbers = (thisString).Split('.');
                            // Empty parts count as 0, so a field that is empty before the dot
                            // parses safely.
                            int[] arrIntNumbers = Array.ConvertAll(arrNumbers, s => s.Length == 0 ? 0 : int.Parse(s));

                            // The last element is the octet just before the caret's dot. Earlier
                            // octets were checked as they were typed.
                            if (!Array.Exists(arrValues, element => element == arrIntNumbers[arrIntNumbers.Length - 1]))
                            {
                                e.Handled = true;
                            }
                        }

                    }
                    else if (e.KeyChar != 8) //any number
                    {
                        // This wider array holds the values the first octet may pass through as it
                        // is typed, so "2", "25" and "255" are each accepted in turn.
                        byte[] arrValues = { (byte)0, (byte)1, (byte)2, (byte)12, (byte)19, (byte)22, (byte)24, (byte)25, (byte)128, (byte)192, (byte)224, (byte)240, (byte)248, (byte)252, (byte)254, (byte)255 };
                        // Unlike the address fields, the digit is inserted at the caret position
                        // before the text is split.
                        string[] arrNumbers = (thisString).Insert((sender as TextBox).SelectionStart, e.KeyChar.ToString()).Split('.');
                        int[] arrIntNumbers = Array.ConvertAll(arrNumbers, s => s.Length == 0 ? 0 : int.Parse(s));

                        foreach (int i in arrIntNumbers)
                        {
                            if (i > 255)
                            {
                                e.Handled = true;
                            }
                        }

                        // With no dot yet, the first octet may not be 0 and must be a member of
                        // the array above.
                        if (arrNumbers.Length == 1)
                        {
                            if (arrIntNumbers[0] == 0)
                            {
                                e.Handled = true;
                            }
                            else if (!Array.Exists(arrValues, element => element == arrIntNumbers[arrIntNumbers.Length - 1]))
                            {
                                e.Handled = true;
                            }
                        }
                        else if (arrIntNumbers[arrIntNumbers.Length - 1] == 0 && arrNumbers[arrNumbers.Length - 1].Length > 1)
                        {
                            // Any later octet may not be a multi-digit 0, such as "00".
                            e.Handled = true;
                        }
                        else if (arrIntNumbers[arrIntNumbers.Length - 2] != 255 && arrIntNumbers[arrIntNumbers.Length - 1] != 0)
                        {
                            // After an octet other than 255, only 0 may follow. "255.0.1" is
                            // refused because 0 precedes 1.
                            e.Handled = true;
                        }
                        else if (arrIntNumbers[arrIntNumbers.Length - 2] == 255)
                        {
                            // After 255, the next octet must be in the array, so "255.25" is
                            // accepted and "255.3" is refused.
                            if (!Array.Exists(arrValues, element => element == arrIntNumbers[arrIntNumbers.Length - 1]))
                            {
                                e.Handled = true;
                            }
                        }
                        else if (arrIntNumbers[arrIntNumbers.Length - 2] != 255
                                && arrIntNumbers[arrIntNumbers.Length - 1] != 0
                                && arrNumbers[arrNumbers.Length - 1].Length == 3)
                        {
                            e.Handled = true;
                        }
                    }
                }


                // Only an accepted key leads to the temporary text swap and the button
                // re-evaluation.
                if (!e.Handled)
                {
                    var strTemp = (sender as TextBox).Text;
                    var iCurrentPos = (sender as TextBox).SelectionStart;
                    // Added to prevent from clearing IP address as user types
                    if (e.KeyChar == 8) // backspace clips the tailing character
                    {
                        if (strTemp.Length > 0)
                        {
                            (sender as TextBox).Text = strTemp.Substring(0, strTemp.Length - 1);
                        }

                        DynamicInitializeEnable();

                    }
                    else // set text
                    {
                        (sender as TextBox).Text = (sender as TextBox).Text + e.KeyChar.ToString();
                        DynamicInitializeEnable();
                    }
                    // Storing string and replacing back into text field
                    (sender as TextBox).Text = strTemp;
                    (sender as TextBox).SelectionStart = iCurrentPos;
                    (sender as TextBox).SelectionLength = 0;
                }
                else
                {
                    return;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switch Operational Modes
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnOpMode_Click(object sender, EventArgs e)
        {
            // The caption doubles as the mode flag. "Basic Settings" is shown in advanced mode, so
            // clicking it switches back to basic.
            if ((sender as Button).Text == "Basic Settings")
            {
                this.ckbxMode.Visible = false;
                this.ckbxNetworkAddressing.Visible = false;
                this.ckbxShowReaderInfo.Visible = false;
                toolTip1.SetToolTip((sender as Button), " Settings for advanced connectivity");
                (sender as Button).Text = "Advanced Settings";
            }
            else
            {
                this.ckbxMode.Visible = true;
                this.ckbxNetworkAddressing.Visible = true;
                this.ckbxShowReaderInfo.Visible = true;
                toolTip1.SetToolTip((sender as Button), " Settings for basic connectivity");
                (sender as Button).Text = "Basic Settings";
            }

            DynamicPnlNav();
        }

        /// <summary>
        /// Client Mode Check Changed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void rbtnClient_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the choice moves. Only the newly
            // checked one re-runs the layout.
            if ((sender as RadioButton).Checked)
            {
                DynamicPnlNav();
            }
        }

        /// <summary>
        /// Server mode check changed.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void rbtnServer_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                DynamicPnlNav();
            }
        }

        /// <summary>
        /// Open system browser and go to MELRAVIA Web Page
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lblWebsite_Click(object sender, EventArgs e)
        {
            Process.Start("Http://www.melravia.example");
        }

        /// <summary>
        /// Swaps the URL combo box for the IP text box in the same spot and changes the label to
        /// match. GenerateRemoteHostParamsFromSetup and GenerateCommunicationParamsFromSetup read
        /// the same checkbox to pick the host.
        /// </summary>
        private void ckbxSpecifyIPAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                this.lblType.Text = "IP Addr:";
                cbxHostUrl.Visible = false;
                this.txtHostIPAddress.Visible = true;
            }
            else
            {
                this.lblType.Text = "URL:";
                cbxHostUrl.Visible = true;
                this.txtHostIPAddress.Visible = false;
            }

            DynamicPnlNav();
        }

        private void ckbxShowReaderInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxShowReaderInfo.Checked == true)
            {
                this.readerInfoForm.UpdateClearInfo();
                try
                {
                    readerInfoForm.Show();
                }
                catch { // if showing readerInfoForm throws exception then close-dispose-switch to new instance- this avoids a .net framework default error in showing a disposed form
                    readerInfoForm = new ReaderInfoDisplay();
                    readerInfoForm.Show();
                }
                // Owner is set after Show, so a replacement window made in the catch is also
                // owned.
                readerInfoForm.Owner = this;

                // The focused row's reader is shown when exactly one row is selected.
                if (ckbxShowReaderInfo.Checked && this.lvDiscoverList.SelectedItems.Count == 1)
                {
                    UpdateReaderInfoDisplay((ReaderController)this.lvDiscoverList.Items[this.lvDiscoverList.FocusedItem.Index].SubItems[5].Tag);
                }
                readerInfoForm.Focus();
            }
            else
            {
                readerInfoForm.Hide();
            }

        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            configHelpForm.ShowDialog();
        }

        private void lvDiscoverList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Copies the MAC ID (column 1) of the one selected row to the clipboard.
            if ((lvDiscoverList.SelectedItems.Count == 1))
                Clipboard.SetText(lvDiscoverList.Items[lvDiscoverList.SelectedIndices[0]].SubItems[1].Text);//selected 
        }

        private void btnFirmwareUpdate_Click(object sender, EventArgs e)
        {
            // The dialog gets the list view itself, so it works on the same rows and
            // ReaderControllers.
            var f = new UpdateFirmware(lvDiscoverList);
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);
        }

        private ReaderController.SetCommunicationsParams GenerateCommunicationParamsFromSetup(ReaderController targetDevice)
        {
            var communicationParams = new ReaderController.SetCommunicationsParams();
            communicationParams.LineInterfaceMode = targetDevice.lineInterfaceMode;
            communicationParams.PortSpeed = targetDevice.portSpeed;
            communicationParams.KeepAlive = targetDevice.keepAlive;
            communicationParams.ServerPort = targetDevice.serverPort;
            communicationParams.KeypadConfig = targetDevice.keypadConfig;
            communicationParams.PacketTimeout = targetDevice.ipPacketTimeout;
            communicationParams.ReconnectTimeout = targetDevice.reconnectTimeout;

            if (this.ckbxMode.Visible)
            {
                if (this.ckbxNetworkAddressing.Checked)
                {
                    if (this.rbtnDHCP.Checked)
                    {
                        communicationParams.DhcpEnabled = true;
                        communicationParams.StaticIP = targetDevice.staticIPFallback;
                        communicationParams.Subnet = "0.0.0.0";
                        communicationParams.GatewayIP = "0.0.0.0";
                    }
                    else
                    {
                        // Static addressing sends the typed text unchanged.
                        // DynamicInitializeEnable allows the configure button only for one checked
                        // row with four dotted fields.
                        communicationParams.DhcpEnabled = false;
                        communicationParams.StaticIP = txtIPAddress.Text;
                        communicationParams.Subnet = txtSubnet.Text;
                        communicationParams.GatewayIP = txtGateway.Text;
                    }
                }
                else //Keep current network settings
                {
                    communicationParams.DhcpEnabled = targetDevice.dhcpEnabled;
                    communicationParams.StaticIP = targetDevice.staticIPFallback;
                    communicationParams.Subnet = targetDevice.subNetMask;
                    communicationParams.GatewayIP = targetDevice.gatewayAddress;
                }

                if (this.ckbxMode.Checked)
                {
                    if (this.rbtnClient.Checked)
                    {
                        communicationParams.ControllerMode = 0x01; //Host-Server Mode
                        // Empty text or a value above 65535 keeps the reader's current port.
                        ushort enteredPort;
                        communicationParams.ClientPort = UInt16.TryParse(txtPort.Text, out enteredPort) ? enteredPort : targetDevice.clientPort;
                        communicationParams.DnsIP = txtDNS.Text;
                        communicationParams.RemoteHostIP = ckbxSpecifyIPAddress.Checked ? this.txtHostIPAddress.Text : "0.0.0.0"; ;
                    }
                    else
                    {
                        communicationParams.ControllerMode = 0x00; //Device-Client Mode
                        communicationParams.ClientPort = targetDevice.clientPort;
                        communicationParams.DnsIP = "8.8.4.4";
                        communicationParams.RemoteHostIP = "0.0.0.0";
                    }
                }
                else //Ignore Mode Settings
                {
                    // With the mode option unchecked, all four mode fields keep the reader's
                    // current values.
                    communicationParams.ControllerMode = targetDevice.controllerMode;
                    communicationParams.ClientPort = targetDevice.clientPort;
                    communicationParams.DnsIP = targetDevice.dnsIP;
                    communicationParams.RemoteHostIP = targetDevice.remoteHostIP;
                }
            }
            else
            {
                communicationParams.ControllerMode = 0x01; //Host-Server Mode
                communicationParams.ClientPort = 55533;
                communicationParams.DnsIP = "8.8.4.4";
                // Basic mode ignores txtPort and txtDNS, which are hidden there, but still honours
                // the host IP choice.
                communicationParams.RemoteHostIP = ckbxSpecifyIPAddress.Checked ? this.txtHostIPAddress.Text : "0.0.0.0";
                communicationParams.DhcpEnabled = targetDevice.dhcpEnabled;
                communicationParams.StaticIP = targetDevice.staticIPFallback;
                communicationParams.Subnet = targetDevice.subNetMask;
                communicationParams.GatewayIP = targetDevice.gatewayAddress;
            }
            communicationParams.Password = this.defaultUpdatePassword;
            return communicationParams;
        }

        private ReaderController.SetRemoteHostParams GenerateRemoteHostParamsFromSetup(ReaderController targetDevice)
        {
            // Called from ConfigureReader's background thread. This re-runs the method on the UI
            // thread and returns its result.
            if (this.ckbxMode.InvokeRequired)
            {
                return (ReaderController.SetRemoteHostParams)this.Invoke((Func<ReaderController.SetRemoteHostParams>) (() =>
                {
                    return GenerateRemoteHostParamsFromSetup(targetDevice);
                }));
            }
            var remoteHostParams = new ReaderController.SetRemoteHostParams();
            // An empty name marks that none of the cases below chose one, and the reader's own
            // name is then kept.
            remoteHostParams.RemoteHostName = ""; // indicates it's unset yet
            //Use default settings if not visible
            //Return to actual settings if visible
            if ((!ckbxMode.Visible || (ckbxMode.Visible && ckbxMode.Checked)) && rbtnClient.Checked)
            {
                if (!this.ckbxSpecifyIPAddress.Checked)
                {
                    // A preset choice gives a SelectedIndex of 0 or more, and its URLValue is
                    // sent. Text typed into the combo box gives -1 and is read through the
                    // accessibility value.
                    if (cbxHostUrl.SelectedIndex > -1) //a preset app url was selected
                    {
                        // Names are padded with NUL characters to 100. "abc" becomes 3 letters
                        // followed by 97 '\0'.
                        remoteHostParams.RemoteHostName = ((string)cbxHostUrl.SelectedValue).PadRight(100, '\0');
                    }
                    else //a custom string was entered
                    {
                        remoteHostParams.RemoteHostName = ((string)cbxHostUrl.AccessibilityObject.Value).PadRight(100, '\0');
                    }
                }
                else //IP address
                {
                    // When a host IP is given, the name is sent as 100 NULs.
                    remoteHostParams.RemoteHostName = "".PadRight(100, '\0');
                }
            }
            //did not kick out earlier 
            if(remoteHostParams.RemoteHostName == "")
            {
                // Server mode, or advanced mode with the mode option unchecked, lands here and
                // resends the reader's current name padded to 100.
                remoteHostParams.RemoteHostName = targetDevice.remoteHostName.PadRight(100, '\0');
            }

            remoteHostParams.ARPCacheTimeout = targetDevice.arpCacheTimeout;
            remoteHostParams.Password = defaultUpdatePassword;

            return remoteHostParams;
        }

        private ReaderController.SetNetworkingParams GenerateNetworkingParamsFromSetup(ReaderController targetDevice)
        {
            var networkingParams = new ReaderController.SetNetworkingParams();

            if (this.rbtnDHCP.Checked)
            {
                networkingParams.DhcpEnabled = true;
                // Under DHCP, an unconfigurable reader gets this fixed literal address as its
                // fallback, and a configurable one keeps its own.
                networkingParams.StaticIP = targetDevice.isConfigurable ? targetDevice.staticIPFallback : "192.168.254.119";
                networkingParams.Subnet = "0.0.0.0";
                networkingParams.GatewayIP = "0.0.0.0";
            }
            else
            {
                networkingParams.DhcpEnabled = false;
                networkingParams.StaticIP = txtIPAddress.Text;
                networkingParams.Subnet = txtSubnet.Text;
                networkingParams.GatewayIP = txtGateway.Text;
            }

            // Port 0 is sent on every call, whatever the form shows.
            networkingParams.Port = 0;
            networkingParams.Password = defaultUpdatePassword;
            return networkingParams;
        }

        private void btnEncryption_Click(object sender, EventArgs e)
        {
            // Shown modally with the same list view, so it works on the discovered rows.
            var encryptionForm = new Encryption.EncryptionDisplay(lvDiscoverList);
            encryptionForm.ShowDialog(this);
        }

        private void ckbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Avoid making loop inside the Thread, because it can cease the Thread execution, see https://stackoverflow.com/questions/3440003/why-does-backgroundworker-and-listview-cause-a-crash
            foreach (ListViewItem readerItem in this.lvDiscoverList.Items)
            {
                // Setting Checked raises ItemChecked for each row, and each one re-runs
                // DynamicInitializeEnable.
                readerItem.Checked = this.ckbxSelectAll.Checked;
            }
        }

        private void lvDiscoverList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if(e.ColumnIndex == 0)
            { 
                // Cancelling the drag keeps the check-box column at its fixed width.
                e.Cancel = true;
            }
        }

        private void lvDiscoverList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Catches width changes that did not come from a drag, such as a header double-click,
            // and puts the column back to 22 pixels.
            if (e.ColumnIndex == 0 && lvDiscoverList.Columns[e.ColumnIndex].Width != 22)
            {
                lvDiscoverList.Columns[e.ColumnIndex].Width = 22;
            }
        }

        /// <summary>
        /// Sends cmdDiscover straight to each address the dialog returns, so the reply comes
        /// through recv like a broadcast reply. Each address must parse as an IP address, since
        /// IPAddress.Parse throws otherwise.
        /// </summary>
        private void btnAddReader_Click(object sender, EventArgs e)
        {
            var f = new AddReaderByIPForm();
            f.ShowDialog(this);
            if (f.addList != null)
            {
                foreach (String str in f.addList)
                {
                    // Broadcast is switched off for these unicast sends. btnDiscover_Click
                    // switches it back on before broadcasting.
                    Client.EnableBroadcast = false;

                    byte[] send_buffer = cmdDiscover;
                    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Parse(str), 30718);
                    // This local endpoint hides the static field of the same name.
                    Client.Send(send_buffer, send_buffer.Length, RemoteIpEndPoint);
                    //IP is configured by the time the command is processed by the Client.  Could use callback if needed, but device is sending
                    //unicast discover response now regardless, which will be processed in main operating flow. 
                    addedReadersList.Add(str);
                }

            }
        }

        /// <summary>
        /// Orders list rows for the ListView sorter. The IP Address column is compared octet by
        /// octet as numbers, and every other column as text.
        /// </summary>
        class ListViewItemComparer : IComparer
        {
            public int col;
            public SortOrder order;
            public ListViewItemComparer()
            {
                col = 1;
                order = SortOrder.Ascending;
            }
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                col = column;
                order = sortOrder;
            }
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                if (col == (int)AvailableUnitsListObjects.IP_ADDRESS)  //sorting on IP address column, numeric per octet
                {
                    string[] aAddress = ((ListViewItem)x).SubItems[col].Text.Split('.');
                    string[] bAddress = ((ListViewItem)y).SubItems[col].Text.Split('.');
                    for (var iLoop = 0; iLoop < 4; iLoop++)
                    {
                        // Each octet is parsed with Convert.ToInt32, so IP text with fewer than
                        // four numeric parts throws here.
                        var a = Convert.ToInt32(aAddress[iLoop]);
                        var b = Convert.ToInt32(bAddress[iLoop]);
                        if (a == b)
                        {
                            returnVal = 0;

                        }
                        else if (a > b)
                        {
                            returnVal = 1;
                        }
                        else if (b > a)
                        {
                            returnVal = -1;
                        }
                        if (returnVal != 0)
                            break;
                    }
                }
                else
                {
                    // The remaining columns use String.Compare, a culture-aware comparison of the
                    // subitem text.
                    returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                }

                // Descending order just reverses the sign of the ascending result.
                if (order == SortOrder.Descending)
                    returnVal *= -1;

                return returnVal;
            }
        }

        /// <summary>
        /// Clicking the sorted column again reverses its direction, and clicking another column
        /// sorts it ascending. The new comparer is built from the Sorting value chosen below.
        /// </summary>
        private void lvDiscoverList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Keeps DynamicInitializeEnable idle until the new sort is in place.
            skipDynamicInit = true;
            // Determine if clicked column is already the column that is being sorted.
            if (this.lvDiscoverList.ListViewItemSorter != null && ((ListViewItemComparer)lvDiscoverList.ListViewItemSorter).col == e.Column)
            {

                // Reverse the current sort direction for this column.
                if (((ListViewItemComparer)lvDiscoverList.ListViewItemSorter).order == SortOrder.Ascending)
                {
                    lvDiscoverList.Sorting = SortOrder.Descending;
                }
                else
                {
                    lvDiscoverList.Sorting = SortOrder.Ascending;
                }
            }
            else
            {
                // Set to sort ascending when selecting a new column.
                lvDiscoverList.Sorting = SortOrder.Ascending;
            }
            lvDiscoverList.ListViewItemSorter = new ListViewItemComparer(e.Column, lvDiscoverList.Sorting);            
            skipDynamicInit = false;

        }

    }
}
