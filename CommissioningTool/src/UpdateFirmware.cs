/*
 * Lists discovered readers of one chosen model and moves each checked reader through preparation,
 * image transfer and version read-back, one step at a time. Each row of lvAvailableUnits is the
 * record for one device: the UPDATE_STATUS subitem Tag holds its UpdateState, and other subitem
 * Tags hold its ReaderController, a retry counter and a timestamp. A background thread calls
 * ProcessState about once a second on the UI thread, and each call advances every row by at most
 * one step; the button handlers only seed states and start transfers. A UDP listener on port 30652
 * can also move a row out of a wait-for-reconnect state. The user must pick a model, check rows,
 * press Prepare Devices, choose files and then press Update, because Update only enables once a
 * checked row reaches READY_FOR_UPDATE and a file path is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace Commissioning_Tool
{
    public class UpdateFirmware : Form
    {
        /// <summary>
        /// UDP socket properties. For the Update-Firmware mode the received data is not 
        /// parsed so a second instance on UDP port 30652 is required. This 
        /// port will be used to listen for reader ready-broadcast messages.
        /// </summary>
        private Thread stateMachineThread;
        /// <summary>
        /// Created in the constructor, kept listening by recv re-arming BeginReceive after each
        /// datagram, and closed in OnFormClosing after the state machine thread is stopped.
        /// </summary>
        private UdpClient Client;
        /// <summary>
        /// Starts as "any address, port 0" and is overwritten by each EndReceive with the sender's
        /// endpoint, so after a receive it holds the address that recv matches against the IP
        /// column.
        /// </summary>
        private IPEndPoint receiveFromEndPoint = new IPEndPoint(IPAddress.Any, 0);

        /// <summary>
        /// Each file is filled only by its own Browse handler and read later by
        /// btnUpdateFirmware_Click and by the COMPLETE states in ProcessState. A cancelled dialog
        /// leaves the previous contents in place. A kind that was never browsed keeps the default
        /// struct, with a null array and a count of 0.
        /// </summary>
        private UpdateFile coldFireUpdateFile;
        private UpdateFile coprocessorUpdateFile;
        private UpdateFile BleUpdateFile;
        /// <summary>
        /// One ReaderController per row of the list the caller passed in, in that list's order.
        /// UpdateDisplayedReaders filters this array again each time the model selection changes,
        /// so rows can be rebuilt without any new discovery.
        /// </summary>
        private ReaderController[] controllerList;

        /// <summary>
        /// Limit for the per-row RETRY_COUNT tag in the version-query states. The counter is
        /// compared with == after it has been incremented on earlier failures. Failed ticks at
        /// counts 0 to 4 only increment it, and the failure seen at count 5 ends the wait, so a row
        /// gives up on the sixth failed attempt, which is roughly six ticks.
        /// </summary>
        const int TimeoutCount = 5;
        /// <summary>
        /// Minimum seconds a row waits in a WAIT_FOR_RECONNECT state before ProcessState polls the
        /// controller for reconnection. ColdFire applies after the Coldfire transfer. PIC applies
        /// to coprocessors 2 and 3 and to non-RC04 coprocessor 1. BT applies to RC04 coprocessor 1.
        /// WL applies to the BLE transfer.
        /// </summary>
        const int ColdFireAverageUpdateTimeSeconds = 45;
        const int PICAverageUpdateTimeSeconds = 130;
        const int WLAverageUpdateTimeSeconds = 180;
        const int BTAverageUpdateTimeSeconds = 180;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSelectModel;
        private System.Windows.Forms.ComboBox cbModelSelect;
        private System.Windows.Forms.ListView lvAvailableUnits;
        private System.Windows.Forms.CheckBox cbUpdateColdfire;
        private System.Windows.Forms.CheckBox cbUpdateCoprocessor;
        private System.Windows.Forms.CheckBox cbUpdateBLE;
        private System.Windows.Forms.TextBox tbBrowseColdfire;
        private System.Windows.Forms.TextBox tbBrowseCoprocessor;
        private System.Windows.Forms.TextBox tbBrowseBLE;
        private System.Windows.Forms.Button btnBrowseColdFire;
        private System.Windows.Forms.Button btnBrowseCoprocessor;
        private System.Windows.Forms.Button btnUpdateBLE;
        private System.Windows.Forms.Label lblAvailableReaders;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.OpenFileDialog openFileDialogColdfire;
        private System.Windows.Forms.OpenFileDialog openFileDialogCoprocessor;
        private System.Windows.Forms.OpenFileDialog openFileDialogBLE;
        private System.Windows.Forms.Button btnPrepareDevices;
        private System.Windows.Forms.CheckBox ckbxSelectAll;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.CheckBox cbAllCoprocessors;
        private System.Windows.Forms.CheckBox cbDoor1;
        private System.Windows.Forms.CheckBox cbDoor2;
        private System.Windows.Forms.CheckBox cbDoor3;

        /// <summary>
        /// One firmware image as read from disk. SRecords holds one entry per line of the file, and
        /// RecordCount is that line count. The browse handlers pass it on unchanged to
        /// ReaderController.StartFirmwareUpdate.
        /// </summary>
        public struct UpdateFile
        {
            public int RecordCount;
            public string[] SRecords;
        }

        /// <summary>
        /// Subitem indexes for every row. The order must match the 15 columns added by BuildRCMenu
        /// and BuildIPBridgeMenu and the 15 empty strings AddReader creates, or the casts below
        /// would read the wrong subitem. Some entries carry data in Tag rather than Text:
        /// UPDATE_STATUS holds the UpdateState, READER_CONTROLLER_OBJECT holds the controller (its
        /// Text is a "True"/"False" restore flag), RETRY_COUNT holds an int and UPDATE_TIME holds a
        /// DateTime.
        /// </summary>
        private enum AvailableUnitsListObjects
        {
            UPDATE_DEVICE_CKBX = 0,
            MAC_ID,
            IP_ADDRESS,
            COLDFIRE_VERSION,
            COPROCESSOR1_VESRSION,
            COPROCESSOR1_CKBX,
            COPROCESSOR2_VESRSION, // Hidden if not IPBR
            COPROCESSOR2_CKBX,  // Hidden if not IPBR
            COPROCESSOR3_VESRSION,  // Hidden if not V2 IPBR
            COPROCESSOR3_CKBX,  // Hidden if not V2 IPBR
            UPDATE_STATUS,
            UPDATE_PERCENT,
            READER_CONTROLLER_OBJECT,
            RETRY_COUNT,
            UPDATE_TIME
            }

        /// <summary>
        /// Per-row steps of the update state machine. The order matters: recv moves a row from any
        /// WAIT_FOR_RECONNECT_AFTER_x_UPDATE state by adding 1 to its numeric value. It relies on
        /// each of those states being followed directly by its matching x_UPDATE_COMPLETE (or
        /// COMPELTE) state. Inserting a member between such a pair would send recv's rows to the
        /// wrong state.
        /// </summary>
        private enum UpdateState
        {
            NOT_STARTED = 0,
            SWITCH_TO_SERVER_MODE,
            WAIT_FOR_SERVER_MODE_CONNECTION,
            GET_FIRMWARE_VERSION1,
            GET_FIRMWARE_VERSION2,
            GET_FIRMWARE_VERSION3,
            GET_FIRMWARE_VERSION4,
            READY_FOR_UPDATE,
            UPDATING_COLDFIRE,
            WAIT_FOR_RECONNECT_AFTER_COLDFIRE_UPDATE,
            COLDFIRE_UPDATE_COMPLETE,
            UPDATING_COPROCESSOR,
            WAIT_FOR_RECONNECT_AFTER_COPROCESSOR_UPDATE,
            COPROCESSOR_UPDATE_COMPELTE,
            UPDATING_COPROCESSOR2,
            WAIT_FOR_RECONNECT_AFTER_COPROCESSOR2_UPDATE,
            COPROCESSOR2_UPDATE_COMPELTE,
            UPDATING_COPROCESSOR3,
            WAIT_FOR_RECONNECT_AFTER_COPROCESSOR3_UPDATE,
            COPROCESSOR3_UPDATE_COMPELTE,
            UPDATING_BLE,
            WAIT_FOR_RECONNECT_AFTER_BLE_UPDATE,
            BLE_UPDATE_COMPLETE,
            GET_FIRMWARE_VERSION1_POST_UPDATE,
            GET_FIRMWARE_VERSION2_POST_UPDATE,
            GET_FIRMWARE_VERSION3_POST_UPDATE,
            GET_FIRMWARE_VERSION4_POST_UPDATE,
            RESTORE_ORIGINAL_SETTINGS,
            COMPLETE,
            ERROR
        }

        /// <summary>
        /// Copies the controllers out of the caller's list, starts the polling thread and opens the
        /// UDP listener. The caller's list must have a ReaderController in the Tag of subitem 5 of
        /// every item; otherwise the cast throws. No rows exist until a model is chosen, because
        /// the list is only filled by cbModelSelect_SelectedIndexChanged.
        /// </summary>
        public UpdateFirmware(ListView deviceListView)
        {
            int i = 0;

            // Retrieve a list of online devices to process.
            InitializeComponent();
            // Sized from the caller's item count, so every slot is filled by the loop below. An
            // empty caller list gives an empty array, and no rows can ever be shown.
            controllerList = new ReaderController[deviceListView.Items.Count];

            // Build the unitList by copying the controller reference into the scan results.
            foreach (ListViewItem item in deviceListView.Items)
            {
                controllerList[i++] = (ReaderController)item.SubItems[5].Tag;
            }

            // Setup the state machine ready for processing box selections.
            stateMachineThread = new Thread(UpdateFirmwareStateMachine);
            stateMachineThread.IsBackground = true;                     // Terminates thread when app closes.
            // The thread runs ProcessState straight away. That is harmless here because
            // lvAvailableUnits has no items yet, so each pass walks an empty collection until a
            // model is selected.
            stateMachineThread.Start();                                 // Starts the state machine.

            // Create a UDP client to track when our devices are Online. Will be used
            // in the server mode since we cant parse the TCP stream while our
            // standard TCP scan engine is operational.
            try
            {
                // Binding the fixed port throws if another socket already holds it. The outer
                // catch then reports the problem and closes the form. The larger receive buffer
                // lets a few datagrams wait while the UI thread is busy handling recv.
                Client = new UdpClient(30652);
                Client.Client.ReceiveBufferSize = 5000;

                try
                {
                    // Starts the first asynchronous receive. recv re-arms the next one itself, so
                    // this is the only BeginReceive issued outside recv.
                    Client.BeginReceive(recv, Client);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Device announcement port (UDP 30650) is in use, update cannot continue.");
                this.Close();
            }
        }

        /// <summary>
        /// The finalizer stops the polling thread if the form is collected without OnFormClosing
        /// having stopped it first.
        /// </summary>
        ~UpdateFirmware()
        {
            stateMachineThread.Abort();
        }

        /// <summary>
        /// Handles the incoming udp read-ready messages from the device.
        /// </summary>
        /// <param name="res"></param>
        private void recv(IAsyncResult res)
        {
            // Runs on a thread-pool thread when a datagram arrives and re-enters itself on the UI
            // thread through Invoke. Only the UI-thread pass calls EndReceive and reads the rows,
            // so row Tags are never touched from two threads at once. The empty catch discards any
            // exception, including those from EndReceive after Client is closed. In that case the
            // next BeginReceive is never issued, so listening stops.
            try
            {
                // Invoked prevents the listview being handled by a second thread.
                if (lvAvailableUnits.InvokeRequired)
                {
                    this.Invoke(new Action(() => recv(res)));
                }
                else
                {
                    // Incoming message has been received from the reader.
                    byte[] received = Client.EndReceive(res, ref receiveFromEndPoint);
                    byte[] bytes = receiveFromEndPoint.Address.GetAddressBytes();
                    string ip = bytes[0].ToString() + '.' + bytes[1].ToString() + '.' + bytes[2].ToString() + '.' + bytes[3].ToString();
                    string testData = BitConverter.ToString(received);
                    Console.WriteLine("Message received from {0} ", ip);
                    Console.WriteLine("Received {0}: {1}", received[3], testData);

                    // Parse the received message and see if a device is reporting in.
                    if (received[3] == 0xF7)
                    {
                        // Only a datagram whose fourth byte is 0xF7 is treated as a device
                        // reporting in; every other message is just logged to the console. The
                        // datagram must be at least four bytes long, or the indexing above throws
                        // and the catch ends listening. Rows are matched by exact IP text.
                        foreach (ListViewItem item in lvAvailableUnits.Items)
                        {
                            if (item.SubItems[(int)AvailableUnitsListObjects.IP_ADDRESS].Text.CompareTo(ip) == 0)
                            {
                                // Only rows waiting for a reboot after a transfer react. Adding 1
                                // relies on the enum order, for example
                                // WAIT_FOR_RECONNECT_AFTER_COLDFIRE_UPDATE + 1 is
                                // COLDFIRE_UPDATE_COMPLETE. The sum is stored back as a boxed int
                                // rather than an UpdateState. Later reads still work because
                                // unboxing to the enum or to int both accept it. ProcessState
                                // reaches the same complete states on its own through
                                // GetUpdateStatus, so this path can only move a row there sooner.
                                if (((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag) == UpdateState.WAIT_FOR_RECONNECT_AFTER_BLE_UPDATE ||
                                    ((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag) == UpdateState.WAIT_FOR_RECONNECT_AFTER_COLDFIRE_UPDATE ||
                                    ((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag) == UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR_UPDATE ||
                                    ((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag) == UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR2_UPDATE ||
                                    ((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag) == UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR3_UPDATE)
                                {
                                    // Device is back online, advance to the update complete state.
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag + 1;
                                }
                                // Stops at the first row with a matching IP, so if two rows showed
                                // the same address only the earlier one would advance.
                                break;
                            }
                        }
                    }

                    // Resume listening for reader UDP messages.
                    Client.BeginReceive(recv, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles what to do when the window is closed.
        /// Offer to restore original settings to updated devices.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Offer to restore original settings if any updated device was reconfigured
            bool shouldRestore = false;

            // Check if any device was reconfigured for the update
            foreach (var row in lvAvailableUnits.Items)
            {
                // The READER_CONTROLLER_OBJECT Text is set to "True" by btnPrepareDevices_Click
                // when a device had to be switched out of its original mode.
                // RESTORE_ORIGINAL_SETTINGS sets it back to "False" once restoration has
                // succeeded, so only rows still switched are offered here.
                if (((ListViewItem)row).SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text == "True")
                {
                    shouldRestore = true;
                }
            }

            // Prompt user to restore original settings
            if (shouldRestore)
            {
                // On OK, SetOperatingMode(true) is called for each flagged row, the same call
                // RESTORE_ORIGINAL_SETTINGS makes. Its result is not checked here, and the form
                // closes either way.
                if (MessageBox.Show(string.Format("One or more device(s) were reconfigured as part of the update process. Would you like to restore the original settings for these devices? \r\n\n" +
                    "Press \"OK\" to restore original settings and restart the device."), "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (var row in lvAvailableUnits.Items)
                    {
                        if (((ListViewItem)row).SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text == "True")
                        {
                            ((ReaderController)((ListViewItem)row).SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Tag).SetOperatingMode(true);
                        }
                    }
                }
            }

            // Stop SM and close UDP port
            stateMachineThread.Abort();
            // The thread is aborted before the socket closes. Closing makes any pending receive
            // complete with an exception, which recv swallows.
            Client.Close();
        }

        /// <summary>
        /// Builds the form for listing RC device types.
        /// </summary>
        private void BuildRCMenu()
        {
            // Rebuilds all 15 columns in AvailableUnitsListObjects order. Width 0 hides a column,
            // but its subitem still exists, so state Tags can live on hidden columns.
            lvAvailableUnits.Columns.Clear();
            lvAvailableUnits.Columns.Add("", 22);
            lvAvailableUnits.Columns.Add("Mac ID", 126);
            lvAvailableUnits.Columns.Add("IP Address", 110);
            lvAvailableUnits.Columns.Add("Coldfire", 60);
            lvAvailableUnits.Columns.Add("Coprocessor", 85);
            // On RC models the COPROCESSOR2_VESRSION column is reused to show the BLE version.
            // ProcessState writes bleFirmwareVersion there for non-IPBR devices.
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR1_CKBX
            // Reads the current model selection, so this must run after cbModelSelect has a
            // selected item. With "RC04" the BLE column is 50 wide; with any other RC model it is
            // hidden at width 0.
            lvAvailableUnits.Columns.Add("BLE", cbModelSelect.SelectedItem.ToString().Trim() == "RC04" ? 50 : 0);
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR2_CKBX
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR3_VESRSION
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR3_CKBX
            lvAvailableUnits.Columns.Add("Status", 220);
            lvAvailableUnits.Columns.Add("Progress", 65);
            lvAvailableUnits.Columns.Add("ReaderControllerObject", 0);
            lvAvailableUnits.Columns.Add("RetryCount", 0);
            lvAvailableUnits.Columns.Add("UpdateTime", 0); // Used for tracking how long between update start and completion.

            lvAvailableUnits.View = View.Details;
            lvAvailableUnits.FullRowSelect = true;
        }

        /// <summary>
        /// Builds the form for listing IP Bridge device types.
        /// </summary>
        private void BuildIPBridgeMenu()
        {
            // Same 15-column layout as BuildRCMenu. Here the three coprocessor version columns are
            // shown as Door 1 to Door 3 and the BLE slot is not used, so the column indexes stay
            // the same for both device families.
            lvAvailableUnits.Columns.Clear();
            lvAvailableUnits.Columns.Add("", 22);
            lvAvailableUnits.Columns.Add("Mac ID", 126);
            lvAvailableUnits.Columns.Add("IP Address", 110);
            lvAvailableUnits.Columns.Add("Coldfire", 60);
            lvAvailableUnits.Columns.Add("Door 1", 55);
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR1_CKBX
            lvAvailableUnits.Columns.Add("Door 2", 55);
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR2_CKBX
            lvAvailableUnits.Columns.Add("Door 3", 55);
            lvAvailableUnits.Columns.Add("", 0);  // Used for COPROCESSOR3_CKBX
            lvAvailableUnits.Columns.Add("Status", 220);
            lvAvailableUnits.Columns.Add("Progress", 65);
            lvAvailableUnits.Columns.Add("ReaderControllerObject", 0);
            lvAvailableUnits.Columns.Add("RetryCount", 0);
            lvAvailableUnits.Columns.Add("UpdateTime", 0); // Used for tracking how long between update start and completion.

            lvAvailableUnits.View = View.Details;
            lvAvailableUnits.FullRowSelect = true;
        }
 
        /// <summary>
        /// Handles the dropdown box messages for selecting the device type to filter through.
        /// </summary>
        private void cbModelSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disable any previously enabled buttons etc on new select
            cbUpdateColdfire.Checked = false;
            // Clearing these boxes fires their CheckedChanged handlers only if they were checked.
            // Those handlers disable the matching browse controls and call EnableUpdateIfReady.
            // The paths are also cleared, so after a model change a file has to be browsed again
            // before Update can enable, even though the UpdateFile structs still hold the old
            // lines.
            cbUpdateCoprocessor.Checked = false;
            cbUpdateBLE.Checked = false;
            btnUpdateFirmware.Enabled = false;
            ckbxSelectAll.Checked = false;
            tbBrowseColdfire.Text = "";
            tbBrowseCoprocessor.Text = "";
            tbBrowseBLE.Text = "";

            // Enable any disabled buttons
            ckbxSelectAll.Enabled = true;
            cbUpdateColdfire.Enabled = true;
            cbUpdateCoprocessor.Enabled = true;
            btnUpdateFirmware.BackColor = Color.LightGray;
            btnUpdateFirmware.Enabled = false;

            cbDoor1.Checked = true;

            // Picks the device-specific widgets, file dialog filters and column layout for the
            // chosen model. The text is trimmed before matching, and a model string not listed
            // here leaves the previous columns and filters unchanged.
            switch (cbModelSelect.SelectedItem.ToString().Trim())
            {
                case "RC03 Classic":
                    cbUpdateBLE.Enabled = false;
                    cbUpdateBLE.Visible = false;
                    tbBrowseBLE.Visible = false;
                    btnUpdateBLE.Visible = false;

                    cbAllCoprocessors.Visible = false;
                    cbAllCoprocessors.Enabled = false;
                    cbDoor1.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor2.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor3.Visible = false;
                    cbDoor1.Enabled = false;

                    openFileDialogColdfire.Filter = "RC03 Pre_L CF Files|*.sx3";
                    openFileDialogCoprocessor.Filter = "RC03 Pre_L Coprocessor Files|*.pf3";
                    BuildRCMenu();
                    break;
                case "RC03 Coldfire":
                    cbUpdateBLE.Enabled = false;
                    cbUpdateBLE.Visible = false;
                    tbBrowseBLE.Visible = false;
                    btnUpdateBLE.Visible = false;

                    cbAllCoprocessors.Visible = false;
                    cbAllCoprocessors.Enabled = false;
                    cbDoor1.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor2.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor3.Visible = false;
                    cbDoor1.Enabled = false;

                    openFileDialogColdfire.Filter = "RC03 Pst_L CF Files|*.cf3";
                    openFileDialogCoprocessor.Filter = "RC03 Pst_L Coprocessor Files|*.pc3";
                    BuildRCMenu();
                    break;
                case "RC04":
                    cbUpdateBLE.Enabled = true;
                    cbUpdateBLE.Visible = true;
                    tbBrowseBLE.Visible = true;
                    btnUpdateBLE.Visible = true;

                    cbAllCoprocessors.Visible = false;
                    cbAllCoprocessors.Enabled = false;
                    cbDoor1.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor2.Visible = false;
                    cbDoor1.Enabled = false;
                    cbDoor3.Visible = false;
                    cbDoor1.Enabled = false;

                    openFileDialogColdfire.Filter = "RC04 Coldfire Files|*.cf4";
                    openFileDialogCoprocessor.Filter = "RC04 Coprocessor Files|*.wl4";
                    BuildRCMenu();
                    break;
                case "IP Bridge V1":
                    cbUpdateBLE.Enabled = false;
                    cbUpdateBLE.Visible = false;
                    tbBrowseBLE.Visible = false;
                    btnUpdateBLE.Visible = false;

                    // Only "IP Bridge" models show the door selectors. Setting
                    // cbAllCoprocessors.Checked to true fires its handler only if it was
                    // unchecked; that handler then checks and locks all three doors. The box
                    // itself stays disabled until the coprocessor update is ticked.
                    cbAllCoprocessors.Visible = true;
                    cbAllCoprocessors.Enabled = false;
                    cbAllCoprocessors.Checked = true;
                    cbDoor1.Visible = true;
                    cbDoor1.Checked = true;
                    cbDoor2.Visible = true;
                    cbDoor1.Checked = true;
                    cbDoor3.Visible = true;
                    cbDoor1.Checked = true;

                    openFileDialogColdfire.Filter = "IP Bridge V1 CF Files|*.bx1";
                    openFileDialogCoprocessor.Filter = "IP Bridge V1 PIC Files|*.bf1";
                    BuildIPBridgeMenu();
                    break;
                case "IP Bridge V2":
                    cbUpdateBLE.Enabled = false;
                    cbUpdateBLE.Visible = false;
                    tbBrowseBLE.Visible = false;
                    btnUpdateBLE.Visible = false;

                    cbAllCoprocessors.Visible = true;
                    cbAllCoprocessors.Enabled = false;
                    cbAllCoprocessors.Checked = true;
                    cbDoor1.Visible = true;
                    cbDoor1.Checked = true;
                    cbDoor2.Visible = true;
                    cbDoor1.Checked = true;
                    cbDoor3.Visible = true;
                    cbDoor1.Checked = true;

                    openFileDialogColdfire.Filter = "IP Bridge V2 CF Files|*.bx2";
                    openFileDialogCoprocessor.Filter = "IP Bridge V2 PIC Files|*.bf2";
                    BuildIPBridgeMenu();
                    break;
            }

            // Rebuilds the rows from controllerList for the new model. Every previous row,
            // including its state and retry tags, is discarded and the new rows start at
            // NOT_STARTED, or ERROR for devices that are not configurable.
            UpdateDisplayedReaders();
        }

        /// <summary>
        /// UI handle for selecting Coldfire updates.
        /// </summary>
        private void cbUpdateColdfire_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the Coldfire path box and Browse button together with the check box and
            // greys them out when unchecked. EnableUpdateIfReady then re-evaluates, because it
            // requires a ticked kind with a non-empty path.
            if (cbUpdateColdfire.Checked)
            {
                tbBrowseColdfire.Enabled = true;
                btnBrowseColdFire.Enabled = true;
                btnBrowseColdFire.BackColor = Color.DodgerBlue;
            }
            else
            {
                tbBrowseColdfire.Enabled = false;
                btnBrowseColdFire.Enabled = false;
                btnBrowseColdFire.BackColor = Color.LightGray;
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// UI handler for selecting Coprocessor updates.
        /// </summary>
        private void cbUpdateCoprocessor_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUpdateCoprocessor.Checked)
            {
                tbBrowseCoprocessor.Enabled = true;
                btnBrowseCoprocessor.Enabled = true;
                btnBrowseCoprocessor.BackColor = Color.DodgerBlue;

                // The first two characters of the model text decide whether door controls apply;
                // only the "IP Bridge" entries start with "IP". The door boxes are unlocked only
                // while "All Coprocessors" is unchecked, because when it is checked all three
                // doors are forced on.
                if (cbModelSelect.SelectedItem.ToString().Substring(0,2) == "IP")
                {
                    cbAllCoprocessors.Enabled = true;

                    // Enable door checkboxes if All Coprocessors is not checked.
                    if (!cbAllCoprocessors.Checked)
                    {
                        cbDoor1.Enabled = true;
                        cbDoor2.Enabled = true;
                        cbDoor3.Enabled = true;
                    }
                }
            }
            else
            {
                tbBrowseCoprocessor.Enabled = false;
                btnBrowseCoprocessor.Enabled = false;
                btnBrowseCoprocessor.BackColor = Color.LightGray;

                if (cbModelSelect.SelectedItem.ToString().Substring(0, 2) == "IP")
                {
                    cbAllCoprocessors.Enabled = false;

                    // Disable door checkboxes.
                    cbDoor1.Enabled = false;
                    cbDoor2.Enabled = false;
                    cbDoor3.Enabled = false;
                }
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// UI handler for updating the BLE.
        /// </summary>
        private void cbUpdateBLE_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the Coldfire handler for the BLE path box and Browse button, which are only
            // visible for RC04.
            if (cbUpdateBLE.Checked)
            {
                tbBrowseBLE.Enabled = true;
                btnUpdateBLE.Enabled = true;
                btnUpdateBLE.BackColor = Color.DodgerBlue;
            }
            else
            {
                tbBrowseBLE.Enabled = false;
                btnUpdateBLE.Enabled = false;
                btnUpdateBLE.BackColor = Color.LightGray;
            }

            EnableUpdateIfReady();
        }
        
        /// <summary>
        /// UI handler for transitioning the primary form objects.
        /// </summary>
        private void lvAvailableUnits_CheckedChanged(object sender, ItemCheckedEventArgs e)
        {
            // Prepare Devices is enabled as soon as any row is checked, whatever its state.
            // EnableUpdateIfReady applies the stricter rule that a checked row must also be
            // READY_FOR_UPDATE. This handler runs once per item change, so ckbxSelectAll calls it
            // once per row.
            bool atLeastOne = false;

            foreach (ListViewItem item in lvAvailableUnits.Items)
            {
                if (item.Checked)
                {
                    atLeastOne = true;
                    break;
                }
            }

            // Enable the Prepare Devices button only if at least one item is checked
            if (atLeastOne)
            {
                btnPrepareDevices.Enabled = true;
                btnPrepareDevices.BackColor = System.Drawing.Color.DodgerBlue;
            }
            else
            {
                btnPrepareDevices.Enabled = false;
                btnPrepareDevices.BackColor = System.Drawing.Color.LightGray;
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// UI handler for finding a coldfire update file.
        /// </summary>
        private void btnBrowseColdFire_Click(object sender, EventArgs e)
        {
            // Clearing FileName makes the dialog open with an empty name field. Only an OK result
            // replaces the file; a cancel keeps the previously loaded lines and path.
            openFileDialogColdfire.FileName = "";
            if (openFileDialogColdfire.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read into memory as one string per line, and RecordCount is
                // the number of lines. For example, a file of 1200 lines gives RecordCount 1200.
                // An unreadable file throws out of this handler.
                coldFireUpdateFile.SRecords = System.IO.File.ReadAllLines(openFileDialogColdfire.FileName);
                coldFireUpdateFile.RecordCount = coldFireUpdateFile.SRecords.Count();
                tbBrowseColdfire.Text = openFileDialogColdfire.FileName;
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// UI handler for finding a coprocessor update file.
        /// Also handles IPBridge.
        /// </summary>
        private void btnBrowseCoprocessor_Click(object sender, EventArgs e)
        {
            // Same flow as the Coldfire browse. One coprocessor image is shared by every door on
            // an IP Bridge, and the door number is passed separately as the build byte to
            // StartFirmwareUpdate.
            openFileDialogCoprocessor.FileName = "";
            if (openFileDialogCoprocessor.ShowDialog() == DialogResult.OK)
            {
                coprocessorUpdateFile.SRecords = System.IO.File.ReadAllLines(openFileDialogCoprocessor.FileName);
                coprocessorUpdateFile.RecordCount = coprocessorUpdateFile.SRecords.Count();
                tbBrowseCoprocessor.Text = openFileDialogCoprocessor.FileName;
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// UI handler for finding the RC04 BLE update file.
        /// </summary>
        private void btnUpdateBLE_Click(object sender, EventArgs e)
        {
            // Same flow for the BLE image. The BLE dialog's filter is fixed in InitializeComponent
            // rather than per model.
            openFileDialogBLE.FileName = "";
            if (openFileDialogBLE.ShowDialog() == DialogResult.OK)
            {
                BleUpdateFile.SRecords = System.IO.File.ReadAllLines(openFileDialogBLE.FileName);
                BleUpdateFile.RecordCount = BleUpdateFile.SRecords.Count();
                tbBrowseBLE.Text = openFileDialogBLE.FileName;
            }

            EnableUpdateIfReady();
        }

        /// <summary>
        /// Handles the main update firmware process.
        /// </summary>
        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            // Check if any of the checked boxes are done preparing
            bool allReady = true;
            // A checked row counts as not ready unless its state is exactly READY_FOR_UPDATE.
            // Unchecked rows are ignored. The Tag is unboxed to int here, which works whether it
            // was stored as an UpdateState or as an int.
            foreach (ListViewItem item in lvAvailableUnits.Items)
            {
                if (item.Checked && (int)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag != (int)UpdateState.READY_FOR_UPDATE)
                {
                    allReady = false;
                }
            }

            // The text after the last backslash (or slash) is the file name, so "C:\fw\x.sx3" gives "x.sx3".
            // With neither, LastIndexOfAny returns -1 and the whole text is used. This one file
            // name is refused before any device starts.
            if (tbBrowseColdfire.Text.Substring(tbBrowseColdfire.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1,
                tbBrowseColdfire.Text.Length - tbBrowseColdfire.Text.LastIndexOfAny(new[] { '\\', '/' }) - 1) == "NE64_PowerNet_NE64_V30.01.sx3")
            {
                MessageBox.Show(string.Format("RC03 Classic Firmware v30.01 is outdated. Please use the latest version of firmware " +
                    "on the Melravia website. It can be found under Support and then Firmware.\r\n\n"), "", MessageBoxButtons.OK);
                return;
            }

            // Ask for user confirmation before continuing if not all boxes are prepaired for update
            if (!allReady)
            {
                // Cancel aborts the whole click. OK continues, but the loop below still starts
                // only the checked rows that are READY_FOR_UPDATE, and leaves other rows in their
                // current state.
                if (MessageBox.Show(string.Format("At least one device has not been prepared for the update. Only devices " +
                   "that are ready will receive the update.\r\n\n" +
                    "Press \"OK\" to continue."), "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }

            // Determine which item in ready to update at this point so we get the build version and build count correct.
            UpdateState selectedUpdateStep = cbUpdateColdfire.Checked ? UpdateState.UPDATING_COLDFIRE : (cbUpdateCoprocessor.Checked ? UpdateState.UPDATING_COPROCESSOR : cbUpdateBLE.Checked ? UpdateState.UPDATING_BLE : UpdateState.ERROR);
            // The first transfer always follows the same priority: Coldfire if ticked, else
            // coprocessor, else BLE. Later kinds are chained by the COMPLETE states in
            // ProcessState. If nothing is ticked the step is ERROR, the BLE file is picked only as
            // a fallback value, and nothing is started.
            UpdateFile update = (cbUpdateColdfire.Checked) ? coldFireUpdateFile : cbUpdateCoprocessor.Checked ? coprocessorUpdateFile : BleUpdateFile;

            if (selectedUpdateStep != UpdateState.ERROR)
            {
                foreach (ListViewItem item in lvAvailableUnits.Items)
                {
                    // If item is checked begin the process of updating
                    if (item.Checked)
                    {
                        // Rows that are checked but not READY_FOR_UPDATE are skipped and keep
                        // their state, so the same click can start some rows and leave others.
                        if ((UpdateState)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag == UpdateState.READY_FOR_UPDATE)
                        {
                            ReaderController controller = (ReaderController)item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Tag;
                            UpdateState nextUpdateStep = selectedUpdateStep;
                            // The build byte is 1 for the Coldfire and BLE transfers. For
                            // coprocessors it becomes the door number chosen below, so that
                            // StartFirmwareUpdate targets coprocessor 1, 2 or 3.
                            byte build = 1;

                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Starting update";

                            // Issue: Cant promote LCD objects out of door1/2/3 so just arbitrarily select door one,
                            // unless cb2 or cb3 for IPBR.
                            if (nextUpdateStep == UpdateState.UPDATING_COPROCESSOR)
                            {
                                // Only one door is started here: the first checked of Door 1, Door
                                // 2, Door 3. The remaining checked doors are chained later in
                                // COPROCESSOR_UPDATE_COMPELTE and COPROCESSOR2_UPDATE_COMPELTE. On
                                // RC models the door boxes are hidden, and the model handler sets
                                // Door 1 to checked, so build stays 1. With no door checked the
                                // row goes to ERROR without a message.
                                if (cbDoor1.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR;
                                    build = 1;

                                    // Special case for V55 IPBR coprocessors
                                    if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion == "55.0")
                                    {
                                        // A coprocessor that reports version "55.0" on an IPBR
                                        // device is never sent an image; the row stops in ERROR
                                        // with this text. The same check guards doors 2 and 3
                                        // below and every chained coprocessor start in
                                        // ProcessState.
                                        nextUpdateStep = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                    }
                                }
                                else if (cbDoor2.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR2;
                                    build = 2;

                                    if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion2 == "55.0")
                                    {
                                        nextUpdateStep = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                    }
                                }
                                else if (cbDoor3.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR3;
                                    build = 3;

                                    if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion3 == "55.0")
                                    {
                                        nextUpdateStep = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                    }
                                }
                                else
                                {
                                    nextUpdateStep = UpdateState.ERROR;
                                }                                
                            }

                            // Update the count for next step
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = nextUpdateStep;

                            // The state is stored before the transfer starts, so the next
                            // ProcessState tick polls GetUpdateStatus for it. The second argument
                            // is false only for a Coldfire start and true for coprocessor or BLE,
                            // matching every later chained call, which always passes true.
                            if (nextUpdateStep != UpdateState.ERROR)
                                controller.StartFirmwareUpdate(update, cbUpdateColdfire.Checked ? false : true, build);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the readers shown on screen.
        /// </summary>
        private void UpdateDisplayedReaders()
        {
            // Clearing the items drops every row's Tags, so any in-progress state is lost. The
            // loop below re-adds rows through AddReader, starting them from NOT_STARTED.
            lvAvailableUnits.Items.Clear();

            foreach (var controller in controllerList)
            {
                bool addThisDevice = false;

                // Apply the filtering option.
                if (controller.deviceType.Equals(cbModelSelect.SelectedItem.ToString()))
                {
                    // An exact deviceType match covers models such as "RC04". The checks below add
                    // RC03 and IPBR devices, whose deviceType does not equal the menu text. A
                    // device is added once even if several checks match.
                    addThisDevice = true;
                }

                // Special filter for RC03 classic/coldfire.
                if (controller.deviceType == "RC03")
                {
                    // RC03 devices are split between the two RC03 menu entries by isRC03Classic,
                    // so each one appears under exactly one of them.
                    if (cbModelSelect.SelectedItem.ToString() == "RC03 Classic" &&
                        controller.isRC03Classic == true)
                    {
                        addThisDevice = true;
                    }

                    if (cbModelSelect.SelectedItem.ToString() == "RC03 Coldfire" &&
                        controller.isRC03Classic == false)
                    {
                        addThisDevice = true;
                    }
                }

                // Special filter for IP Bridge types.
                if (cbModelSelect.SelectedItem.ToString() == "IP Bridge V1" &&
                    controller.deviceType.Substring(0,4) == "IPBR" &&
                    controller.isIPBR_V1 == true)
                {
                    addThisDevice = true;
                }

                // IPBR devices are split by isIPBR_V1 between the V1 and V2 entries. The
                // Substring(0, 4) calls require every deviceType to be at least four characters
                // long, or they throw.
                if (cbModelSelect.SelectedItem.ToString() == "IP Bridge V2" &&
                    controller.deviceType.Substring(0,4) == "IPBR" &&
                    controller.isIPBR_V1 == false)
                {
                    addThisDevice = true;
                }

                if (addThisDevice)
                {
                    AddReader(controller);
                }
            }

            // The sorter is set after all rows are added, which sorts by the MAC column in
            // ascending order. It also resets any column chosen earlier by clicking a header.
            lvAvailableUnits.ListViewItemSorter = new ListViewItemComparer(1, SortOrder.Ascending);
        }

        /// <summary>
        /// Creates a list view item in the available units list using the device reference.
        /// </summary>
        private void AddReader(ReaderController device)
        {
            // Fifteen empty strings create one subitem per AvailableUnitsListObjects entry, so
            // every index used below and in ProcessState exists. Adding the item before filling it
            // means the sorter places it by its still-empty text.
            ListViewItem item = new ListViewItem(new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            lvAvailableUnits.Items.Add(item);

            // Populate the reference to our controller device.
            item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Tag = device;

            // Setup the initial state so the state machine can pick it up.
            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.NOT_STARTED ;

            // Populate the main update screen so the user can identify key information.
            item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = device.coldfireFirmwareVersion;
            // The retry counter starts at 0 as a boxed int, because every state compares and
            // increments it with (int) casts.
            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

            item.SubItems[(int)AvailableUnitsListObjects.MAC_ID].Text = device.macAddress;
            item.SubItems[(int)AvailableUnitsListObjects.IP_ADDRESS].Text = device.ipAddress;

            // A device that is not configurable is shown in red and marked ERROR with "Subnet
            // error". ProcessState's default case ignores ERROR rows, and EnableUpdateIfReady
            // never counts them, so such a device cannot be updated.
            if (device.isConfigurable)
            {
                item.ForeColor = Color.Black;
            }
            else
            {
                item.ForeColor = Color.Red;
                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Subnet error";
            }
        }

        /// <summary>
        /// Event handler for the prepare devices button.
        /// </summary>
        private void btnPrepareDevices_Click(object sender, EventArgs e)
        {
            // Nothing happens on Cancel. On OK every checked row is given a starting state from
            // its controller's flags, in this order: not configurable, then encrypted, then
            // controllerMode 1, then controllerMode 0. Any other mode value leaves the row
            // unchanged apart from a cleared percent column.
            if (MessageBox.Show(string.Format("The target device(s) must be configured for server mode operation during the update process. " +
                "Devices will be automatically reconfigured and restarted if needed. \r\n\n" +
                "Press \"OK\" to continue."), "Prepare Devices for Update", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                foreach (ListViewItem item in lvAvailableUnits.Items)
                {
                    if (item.Checked == true)
                    {
                        // Clear the % update
                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                        // The controller comes from the row's Tag, not from controllerList, so it
                        // is always the controller AddReader attached to this row.
                        ReaderController controller = (ReaderController)item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Tag;

                        // Based on controller state, set the next step.
                        if (controller.isConfigurable == false)
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Subnet error";
                        }
                        else if (controller.encryptionEnabled)
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error - Device is Encrypted";
                        }
                        else if (controller.controllerMode == 1)
                        {
                            // Mode 1 devices are switched by ProcessState in
                            // SWITCH_TO_SERVER_MODE. The "True" text marks the row so that
                            // RESTORE_ORIGINAL_SETTINGS, or the prompt in OnFormClosing, switches
                            // it back with SetOperatingMode(true) afterwards.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.SWITCH_TO_SERVER_MODE;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Switching to server mode";
                            item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text = "True"; // Track if original settings should be restored
                        }
                        else if (controller.controllerMode == 0)
                        {
                            // Mode 0 devices need no switch, so they skip straight to waiting.
                            // Their "False" flag later sends them from the post-update reads
                            // directly to COMPLETE without a restore step. Reconnect polling is
                            // started here because no mode change will start it.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_SERVER_MODE_CONNECTION;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Waiting for connection";
                            item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text = "False"; // Track if original settings should be restored

                            // In case the device isnt server mode yet, enable the poller for when it reconnects. 
                            controller.StartPollForServerModeReconnect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GUI Update Loop: Timer based event to drive the State Machine to setup devices for server mode and perform updates.
        /// </summary>
        private void ProcessState()
        {
            // Called from the background thread about once a second. It immediately re-enters
            // itself on the UI thread through Invoke and returns, so all row reads, writes and
            // controller calls below run on the UI thread, one row at a time. The background
            // thread waits in Invoke until the pass finishes. Each case moves a row by at most one
            // step per pass.
            int cbIndex;

            // Maintain the timer and drive the Update Firmware state machine.
            if (lvAvailableUnits.InvokeRequired)
            {
                this.Invoke(new Action(() => ProcessState()));
                return;
            }

            foreach (ListViewItem item in lvAvailableUnits.Items)
            {
                ReaderController controller = (ReaderController)item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Tag;
                ReaderController.UpdateState retVal;
                UpdateState nextUpdateStep;

                // The state Tag may hold a boxed UpdateState (most writes) or a boxed int (written
                // by recv). Unboxing to int accepts both, and the cast back selects the case.
                cbIndex = (int)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag;

                switch ((UpdateState)cbIndex)
                {
                    // SetOperatingMode(false) asks the device to change mode. On success the row
                    // waits for the device to come back in server mode; on failure it ends in
                    // ERROR. The row is not flagged or unflagged here, because
                    // btnPrepareDevices_Click already set its restore flag to "True".
                    case UpdateState.SWITCH_TO_SERVER_MODE:
                        // Try changing mode.
                        if (controller.SetOperatingMode(false))
                        {
                            // Success, look for device to enter server mode.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_SERVER_MODE_CONNECTION;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Restarting device in server mode";
                            // Waits half a second on the UI thread before starting reconnect
                            // polling, which delays the rest of this pass by that much.
                            Thread.Sleep(500);
                            controller.StartPollForServerModeReconnect();
                        }
                        else
                        {
                            // Failure.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error switching to server mode for update";
                        }

                        break;
                    // WAIT_FOR_RECONNECT means the device is still away, so the row stays and is
                    // polled again next tick. DEVICE_RECONNECTED moves it to the first version
                    // query with the retry counter reset. Other status values also leave the row
                    // waiting.
                    case UpdateState.WAIT_FOR_SERVER_MODE_CONNECTION:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error connecting in server mode";
                                break;

                            case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION1;
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                break;
                        }
                        break;
                    // First of the pre-update version reads. Each success stores the version text,
                    // resets the retry counter and moves on. Failures retry for up to TimeoutCount
                    // extra ticks. This first query is the only pre-update read whose timeout ends
                    // in ERROR.
                    case UpdateState.GET_FIRMWARE_VERSION1:
                        // Get the build one version
                        if (controller.GetFreescaleVersion())
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION2;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocesser version";
                            item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = controller.coldfireFirmwareVersion;
                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                        }
                        else
                        {
                            // A failed read with the counter already at TimeoutCount ends the row
                            // with "?" in the version column; any other failure just increments
                            // the counter, so the same query runs again next tick.
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = "?";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Get version error";
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Reads coprocessor 1. IPBR devices continue to coprocessor 2. Other devices
                    // are ready after this read, and their BLE version is shown in the reused
                    // COPROCESSOR2 column. EnableUpdateIfReady runs after each success because a
                    // row may have just become READY_FOR_UPDATE.
                    case UpdateState.GET_FIRMWARE_VERSION2:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(1))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text = controller.coprocessorFirmwareVersion;

                            if (controller.deviceType.Substring(0, 4) == "IPBR")
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION3;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 2 version";
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = controller.bleFirmwareVersion; // BLE version
                            }

                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                            // Check if ready to enable Update button
                            EnableUpdateIfReady();
                        }
                        else
                        {
                            // A timed-out coprocessor read does not fail the row: the version is
                            // shown as "?" and the row moves on exactly as on success. That "?"
                            // later makes RESTORE_ORIGINAL_SETTINGS and COMPLETE report an error
                            // unless the post-update read replaces it.
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text = "?";

                                if (controller.deviceType.Substring(0, 4) == "IPBR")
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION3;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 2 version";
                                }
                                else
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                                }

                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                                // Check if ready to enable Update button
                                EnableUpdateIfReady();
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Reached only by IPBR rows. Coprocessor 3 is read only when ipbrDoorCount is
                    // 3. Two-door devices are ready after this read, and their third column shows
                    // "N/A", which is not "?" and so does not count as an error later.
                    case UpdateState.GET_FIRMWARE_VERSION3:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(2))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = controller.coprocessorFirmwareVersion2;

                            if (controller.deviceType.Substring(0,4) == "IPBR" && controller.ipbrDoorCount == 3)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION4;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 3 version";
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text = "N/A";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                            }

                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                            // Check if ready to enable Update button
                            EnableUpdateIfReady();
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = "?";

                                if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.ipbrDoorCount == 3)
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION4;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 3 version";
                                }
                                else
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                                }

                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                                // Check if ready to enable Update button
                                EnableUpdateIfReady();
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Last pre-update read, for three-door IPBR devices. Success and timeout both
                    // end at READY_FOR_UPDATE; the timeout only marks the version "?".
                    case UpdateState.GET_FIRMWARE_VERSION4:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(3))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text = controller.coprocessorFirmwareVersion3;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                            // Check if ready to enable Update button
                            EnableUpdateIfReady();
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text = "?";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.READY_FOR_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Ready for update";
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;

                                // Check if ready to enable Update button
                                EnableUpdateIfReady();
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Polls the transfer started by btnUpdateFirmware_Click. TX_UPDATE shows
                    // progress. COMPLETE stamps UPDATE_TIME and moves to waiting for the device to
                    // apply the image. ERROR ends the row.
                    case UpdateState.UPDATING_COLDFIRE:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.TX_UPDATE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Updating Coldfire";
                                // Integer percentage, truncated. For example, record 250 of 1000
                                // gives 250 * 100 / 1000 = 25%. A totalRecordCount of 0 would
                                // throw DivideByZeroException.
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("{0}%", retVal.currentRecordCount * 100 / retVal.totalRecordCount);
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Update Coldfire error";
                                break;

                            case ReaderController.UpdateStatus.COMPLETE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_RECONNECT_AFTER_COLDFIRE_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag = DateTime.Now;
                                break;
                        }
                        break;
                    // The percent column shows moving dots from UpdateUnknownStatus while the
                    // device applies the image. No reconnect check happens until the elapsed time
                    // exceeds ColdFireAverageUpdateTimeSeconds.
                    case UpdateState.WAIT_FOR_RECONNECT_AFTER_COLDFIRE_UPDATE:

                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Applying Coldfire update";

                        // The elapsed time since COMPLETE was seen, from the timestamp stored when
                        // the state was entered. The check below uses only its minute and second
                        // parts; for example, 1 min 20 s gives 60 + 20 = 80, which is over 45.
                        TimeSpan waitedTime = DateTime.Now - ((DateTime)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag);

                        // Update the time every loop
                        UpdateUnknownStatus(item);

                        // Wait for the average Coldfire update time, then start the watchdog
                        if ((waitedTime.Minutes * 60 + waitedTime.Seconds) > ColdFireAverageUpdateTimeSeconds)
                        {
                            // After the wait, each tick either restarts reconnect polling while
                            // the controller still reports COMPLETE, or reads the status again and
                            // handles WAIT_FOR_RECONNECT, ERROR or DEVICE_RECONNECTED. A UDP
                            // announcement handled by recv can move the row on before this
                            // happens.
                            if (controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE)
                            {
                                // If the coldfire update native flash copy is finished, we do not receive
                                // a timeout error because we dont do coldfire version query like other update modes
                                // so initiate server mode connection the one more time to see if we got back online.
                                // This is likely to cause the timeout error on other updates at the device is still
                                // reloading the flash and can only respond to polls.
                                controller.StartPollForServerModeReconnect();
                            }
                            else
                            {
                                retVal = controller.GetUpdateStatus();
                                switch (retVal.status)
                                {
                                    case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                        break;

                                    case ReaderController.UpdateStatus.ERROR:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting after update";
                                        break;

                                    case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.COLDFIRE_UPDATE_COMPLETE;
                                        item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                        break;
                                }
                            }
                        }
                        break;
                    // Once a server-mode connection succeeds, chains the next transfer: the
                    // coprocessor if ticked, else BLE if ticked, else straight to the post-update
                    // version reads. A failed connection only counts up RETRY_COUNT, so the same
                    // step is tried again next tick.
                    case UpdateState.COLDFIRE_UPDATE_COMPLETE:
                        if (controller.InitiateServerModeConnection())
                        {
                            // Defaults, overwritten by the branches below. The BLE start uses
                            // build 1 because only the coprocessor branch changes it.
                            UpdateFile update = BleUpdateFile;
                            byte build = 1;

                            // Check if this controller has a coprocessor that needs an update
                            if (cbUpdateCoprocessor.Checked)
                            {
                                nextUpdateStep = UpdateState.UPDATING_COPROCESSOR;
                                update = coprocessorUpdateFile;
                                build = 1;
                            }
                            else if (cbUpdateBLE.Checked)
                            {
                                nextUpdateStep = UpdateState.UPDATING_BLE;
                                update = BleUpdateFile;
                            }
                            else
                            {
                                // No coprocessor or BLE update for this controller, go to read version
                                nextUpdateStep = UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;
                            }

                            // Special case for coprocessors... Just so we can update those pesky door 2
                            // and door 3 firmware files!
                            if (nextUpdateStep == UpdateState.UPDATING_COPROCESSOR)
                            {
                                // Issue: Cant promote LCD objects out of door1/2/3 so just arbitrarily select door one,
                                // unless cb2 or cb3 for IPBR.
                                if (cbDoor1.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR;
                                    build = 1;
                                }
                                else if (cbDoor2.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR2;
                                    build = 2;
                                }
                                else if (cbDoor3.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR3;
                                    build = 3;
                                }
                                else
                                {
                                    nextUpdateStep = UpdateState.ERROR;
                                }
                            }

                            // Display that the update is 100% complete
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("100%");
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = nextUpdateStep;

                            // Transfers are started only for an actual chained update. The nested
                            // choice picks the version of the door being targeted; for example,
                            // build 2 checks coprocessorFirmwareVersion2. A "55.0" reading on an
                            // IPBR device replaces the state with ERROR instead of starting the
                            // transfer.
                            if (nextUpdateStep != UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE && nextUpdateStep != UpdateState.ERROR)
                            {
                                // Special case for V55 IPBR coprocessors
                                if (controller.deviceType.Substring(0, 4) == "IPBR" && (build == 1 ? controller.coprocessorFirmwareVersion : build == 2 ? controller.coprocessorFirmwareVersion2 : controller.coprocessorFirmwareVersion3) == "55.0")
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                }
                                else
                                {
                                    controller.StartFirmwareUpdate(update, true, build);
                                }
                            }
                        }
                        else
                        {
                            // Up to 12 * 5 = 60 further failed connection attempts are allowed.
                            // The error is raised on the attempt made with the counter at 60,
                            // about a minute of ticks after the device reconnected.
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == 12 * 5)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = "?";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting to device";
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Same progress and completion handling as the Coldfire transfer, for
                    // coprocessor 1 on any model. COMPLETE also stamps UPDATE_TIME for the wait
                    // that follows.
                    case UpdateState.UPDATING_COPROCESSOR:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.TX_UPDATE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Updating coprocessor";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("{0}%", retVal.currentRecordCount * 100 / retVal.totalRecordCount);
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Update coprocessor error";
                                break;

                            case ReaderController.UpdateStatus.COMPLETE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag = DateTime.Now;
                                break;
                        }
                        break;
                    case UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR_UPDATE:
                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Applying coprocessor update";

                        // Calculate the elapsed wait time.
                        TimeSpan waitedTime2 = DateTime.Now - ((DateTime)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag);
                        // Keeps the dots moving each tick. The wait threshold below is
                        // BTAverageUpdateTimeSeconds (180) for RC04 devices and
                        // PICAverageUpdateTimeSeconds (130) for all others. For example, an RC04
                        // device is not polled for reconnection until 3 min 1 s have passed.
                        UpdateUnknownStatus(item);

                        // Wait for the average update time, then start the watchdog
                        if (60 * waitedTime2.Minutes + waitedTime2.Seconds > (controller.deviceType.Substring(0,4) == "RC04" ? BTAverageUpdateTimeSeconds : PICAverageUpdateTimeSeconds))
                        {
                            if (controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE)
                            {
                                // If the COPROCESSOR update native flash copy is finished, we do not receive
                                // a timeout error because we dont do coldfire version query like other update modes
                                // so initiate server mode connection the one more time to see if we got back online.
                                // This is likely to cause the timeout error on other updates at the device is still
                                // reloading the flash and can only respond to polls.
                                controller.StartPollForServerModeReconnect();
                            }
                            else
                            {
                                retVal = controller.GetUpdateStatus();
                                switch (retVal.status)
                                {
                                    case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                        break;

                                    case ReaderController.UpdateStatus.ERROR:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting after update";
                                        break;

                                    case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.COPROCESSOR_UPDATE_COMPELTE;
                                        item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                        break;
                                }
                            }
                        }
                        break;
                    // After coprocessor 1 on an IPBR device, the next checked door (2, then 3) is
                    // started. If neither is checked, the row moves to the post-update reads.
                    // Other devices chain to BLE if it is ticked. A failed connection leaves the
                    // row unchanged, so the connection is tried again next tick, with no retry
                    // counter in this state.
                    case UpdateState.COPROCESSOR_UPDATE_COMPELTE:
                        if (controller.InitiateServerModeConnection())
                        {
                            // Display that the update is 100% complete
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("100%");

                            // Door 2 is checked before door 3 here. Door 3 is started from this
                            // state only when Door 2 is unchecked; otherwise it follows Door 2
                            // through COPROCESSOR2_UPDATE_COMPELTE.
                            if (controller.deviceType.Substring(0, 4) == "IPBR")
                            {
                                if (cbDoor2.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR2;

                                    // Special case for V55 IPBR coprocessors
                                    if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion2 == "55.0")
                                    {
                                        nextUpdateStep = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                    }
                                    else
                                    {
                                        controller.StartFirmwareUpdate(coprocessorUpdateFile, true, 2);
                                    }
                                }
                                else if (cbDoor3.Checked)
                                {
                                    nextUpdateStep = UpdateState.UPDATING_COPROCESSOR3;

                                    // Special case for V55 IPBR coprocessors
                                    if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion3 == "55.0")
                                    {
                                        nextUpdateStep = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error V55 - Please contact support";
                                    }
                                    else
                                    {
                                        controller.StartFirmwareUpdate(coprocessorUpdateFile, true, 3);
                                    }
                                }
                                else
                                {
                                    nextUpdateStep = UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;
                                }
                            }
                            else
                            {
                                // Non-IPBR devices have only one coprocessor, so BLE is the only
                                // further transfer. Percent is reset to 0% because the BLE
                                // transfer starts straight away.
                                nextUpdateStep = cbUpdateBLE.Checked ? UpdateState.UPDATING_BLE : UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;
                                if (nextUpdateStep == UpdateState.UPDATING_BLE)
                                {
                                    controller.StartFirmwareUpdate(BleUpdateFile, true, 1);
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("0%");
                                }
                            }

                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = nextUpdateStep;
                        }
                        break;
                    // Progress and completion for the door 2 coprocessor transfer. It works the
                    // same way as coprocessor 1, with its own status texts.
                    case UpdateState.UPDATING_COPROCESSOR2:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.TX_UPDATE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Updating coprocessor 2";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("{0}%", retVal.currentRecordCount * 100 / retVal.totalRecordCount);
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Update coprocessor 2 error";
                                break;

                            case ReaderController.UpdateStatus.COMPLETE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR2_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag = DateTime.Now;
                                break;
                        }
                        break;
                    // The door 2 wait always uses PICAverageUpdateTimeSeconds (130 s) before
                    // polling for reconnection. recv can also move this row on when the device
                    // announces itself.
                    case UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR2_UPDATE:
                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Applying coprocessor 2 update";

                        // Calculate the elapsed wait time.
                        TimeSpan waitedTime3 = DateTime.Now - ((DateTime)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag);
                        UpdateUnknownStatus(item);

                        // Wait for the average update time, then start the watchdog
                        if (60 * waitedTime3.Minutes + waitedTime3.Seconds > PICAverageUpdateTimeSeconds)
                        {
                            if (controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE)
                            {
                                // If the COPROCESSOR update native flash copy is finished, we do not receive
                                // a timeout error because we dont do coldfire version query like other update modes
                                // so initiate server mode connection the one more time to see if we got back online.
                                // This is likely to cause the timeout error on other updates at the device is still
                                // reloading the flash and can only respond to polls.
                                controller.StartPollForServerModeReconnect();
                            }
                            else
                            {
                                retVal = controller.GetUpdateStatus();
                                switch (retVal.status)
                                {
                                    case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                        break;

                                    case ReaderController.UpdateStatus.ERROR:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting after update";
                                        break;

                                    case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.COPROCESSOR2_UPDATE_COMPELTE;
                                        item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                        break;
                                }
                            }
                        }
                        break;
                    // After door 2, door 3 is started only on a three-door IPBR device with Door 3
                    // checked. The "55.0" guard applies as for the other doors. In every other
                    // case the row proceeds to the post-update version reads.
                    case UpdateState.COPROCESSOR2_UPDATE_COMPELTE:
                        if (controller.InitiateServerModeConnection())
                        {
                            nextUpdateStep = UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;

                            // Display that the update is 100% complete
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("100%");

                            // Door 3 update?
                            if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.ipbrDoorCount == 3 && cbDoor3.Checked)
                            {
                                nextUpdateStep = UpdateState.UPDATING_COPROCESSOR3;

                                // Special case for V55 IPBR coprocessors
                                if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.coprocessorFirmwareVersion3 == "55.0")
                                {
                                    nextUpdateStep = UpdateState.ERROR;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error 0V55 - Please contact tech support";
                                }
                                else
                                {
                                    controller.StartFirmwareUpdate(coprocessorUpdateFile, true, 3);
                                }
                            }
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = nextUpdateStep;
                        }
                        break;
                    // Progress and completion for the door 3 coprocessor transfer. COMPLETE stamps
                    // UPDATE_TIME for the wait that follows.
                    case UpdateState.UPDATING_COPROCESSOR3:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.TX_UPDATE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Updating coprocessor 3";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("{0}%", retVal.currentRecordCount * 100 / retVal.totalRecordCount);
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Update coprocessor 3 error";
                                break;

                            case ReaderController.UpdateStatus.COMPLETE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR3_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag = DateTime.Now;
                                break;
                        }
                        break;
                    // The door 3 wait also uses the 130 s PIC average before the reconnect checks
                    // begin.
                    case UpdateState.WAIT_FOR_RECONNECT_AFTER_COPROCESSOR3_UPDATE:
                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Applying coprocessor 3 update";

                        // Calculate the elapsed wait time.
                        TimeSpan waitedTime4 = DateTime.Now - ((DateTime)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag);
                        UpdateUnknownStatus(item);

                        // Wait for the average update time, then start the watchdog
                        if (60 * waitedTime4.Minutes + waitedTime4.Seconds > PICAverageUpdateTimeSeconds)
                        {
                            if (controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE)
                            {
                                // If the COPROCESSOR update native flash copy is finished, we do not receive
                                // a timeout error because we dont do coldfire version query like other update modes
                                // so initiate server mode connection the one more time to see if we got back online.
                                // This is likely to cause the timeout error on other updates at the device is still
                                // reloading the flash and can only respond to polls.
                                controller.StartPollForServerModeReconnect();
                            }
                            else
                            {
                                retVal = controller.GetUpdateStatus();
                                switch (retVal.status)
                                {
                                    case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                        break;

                                    case ReaderController.UpdateStatus.ERROR:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting after update";
                                        break;

                                    case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.COPROCESSOR3_UPDATE_COMPELTE;
                                        item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                        break;
                                }
                            }
                        }
                        break;
                    // Door 3 is always the last transfer in the chain, so a successful connection
                    // leads only to the post-update version reads.
                    case UpdateState.COPROCESSOR3_UPDATE_COMPELTE:
                        if (controller.InitiateServerModeConnection())
                        {
                            // Display that the update is 100% complete
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("100%");

                            nextUpdateStep = UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = nextUpdateStep;
                        }
                        break;
                    // Progress and completion for the BLE transfer. It can be started from
                    // btnUpdateFirmware_Click, COLDFIRE_UPDATE_COMPLETE or
                    // COPROCESSOR_UPDATE_COMPELTE.
                    case UpdateState.UPDATING_BLE:
                        retVal = controller.GetUpdateStatus();
                        switch (retVal.status)
                        {
                            case ReaderController.UpdateStatus.TX_UPDATE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Updating BLE";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("{0}%", retVal.currentRecordCount * 100 / retVal.totalRecordCount);
                                break;

                            case ReaderController.UpdateStatus.ERROR:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Update BLE error";
                                break;

                            case ReaderController.UpdateStatus.COMPLETE:
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.WAIT_FOR_RECONNECT_AFTER_BLE_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag = DateTime.Now;
                                break;
                        }
                        break;
                    case UpdateState.WAIT_FOR_RECONNECT_AFTER_BLE_UPDATE:
                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Applying BLE update";

                        // Calculate the elapsed wait time.
                        TimeSpan waitedTime5 = DateTime.Now - ((DateTime)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_TIME].Tag);
                        // The BLE wait uses WLAverageUpdateTimeSeconds (180 s) before the
                        // reconnect checks start.
                        UpdateUnknownStatus(item);
                        
                        // Wait average BLE update time, then start the watchdog
                        if (60 * waitedTime5.Minutes + waitedTime5.Seconds > WLAverageUpdateTimeSeconds)
                        {
                            if (controller.GetUpdateStatus().status == ReaderController.UpdateStatus.COMPLETE)
                            {
                                // If the BLE update native flash copy is finished, we do not receive
                                // a timeout error because we dont do version query after BLE update
                                // like coprocessor does so initiate server mode connection the one more 
                                // time to see if we got back online. This is likely to cause the timeout 
                                // error on other updates at the device is still
                                // reloading the flash and can only respond to polls.
                                controller.StartPollForServerModeReconnect();
                            }
                            else
                            {
                                retVal = controller.GetUpdateStatus();
                                switch (retVal.status)
                                {
                                    case ReaderController.UpdateStatus.WAIT_FOR_RECONNECT:
                                        break;

                                    case ReaderController.UpdateStatus.ERROR:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error reconnecting after update";
                                        break;

                                    case ReaderController.UpdateStatus.DEVICE_RECONNECTED:
                                        item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.BLE_UPDATE_COMPLETE;
                                        item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                                        break;
                                }
                            }
                        }
                        break;
                    // BLE is the end of every chain. Once reconnected the row reads its versions
                    // again, and the percent column is set to 100%.
                    case UpdateState.BLE_UPDATE_COMPLETE:
                        if (controller.InitiateServerModeConnection())
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE;

                            // Display that the update is 100% complete
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = string.Format("100%");
                        }
                        break;
                    // The post-update reads run in the same order as the pre-update ones and
                    // overwrite the version columns, so the user sees the new versions. A timeout
                    // on this first read ends the row in ERROR.
                    case UpdateState.GET_FIRMWARE_VERSION1_POST_UPDATE:
                        // Get the build one version
                        if (controller.GetFreescaleVersion())
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION2_POST_UPDATE;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor information";
                            item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = controller.coldfireFirmwareVersion;
                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text = "?";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Get version error post update";
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // After coprocessor 1, non-IPBR rows finish here. The restore flag decides the
                    // next step: "False" goes straight to COMPLETE, and any other text goes to
                    // RESTORE_ORIGINAL_SETTINGS. Unlike the pre-update read, a timeout here fails
                    // non-IPBR rows, while IPBR rows carry on to coprocessor 2 and keep their
                    // earlier coprocessor 1 text.
                    case UpdateState.GET_FIRMWARE_VERSION2_POST_UPDATE:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(1))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text = controller.coprocessorFirmwareVersion;

                            if (controller.deviceType.Substring(0, 4) == "IPBR")
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION3_POST_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 2 version";
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text == "False" ? UpdateState.COMPLETE : UpdateState.RESTORE_ORIGINAL_SETTINGS; // Restore setting were changed
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = controller.bleFirmwareVersion; // BLE version
                            }

                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                if (controller.deviceType.Substring(0, 4) == "IPBR")
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION3_POST_UPDATE;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 2 version";
                                }
                                else
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                    item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text = "?";
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Get version error post update";
                                }

                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Coprocessor 2 is read again, and three-door IPBR devices continue to
                    // coprocessor 3. Otherwise the row finishes, using the restore flag to choose
                    // COMPLETE or RESTORE_ORIGINAL_SETTINGS. A timeout on a two-door device ends
                    // the row in ERROR with "?" shown.
                    case UpdateState.GET_FIRMWARE_VERSION3_POST_UPDATE:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(2))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = controller.coprocessorFirmwareVersion2;

                            if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.ipbrDoorCount == 3)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION4_POST_UPDATE;
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 3 version";
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text == "False" ? UpdateState.COMPLETE : UpdateState.RESTORE_ORIGINAL_SETTINGS; // Restore setting were changed
                            }

                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                if (controller.deviceType.Substring(0, 4) == "IPBR" && controller.ipbrDoorCount == 3)
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.GET_FIRMWARE_VERSION4_POST_UPDATE;
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Getting coprocessor 3 version";
                                }
                                else
                                {
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                    item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text = "?";
                                    item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Get version error post update";
                                }

                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // Last post-update read, for three-door devices. On success the restore flag
                    // picks COMPLETE or RESTORE_ORIGINAL_SETTINGS; on timeout the row ends in
                    // ERROR.
                    case UpdateState.GET_FIRMWARE_VERSION4_POST_UPDATE:
                        // Get the build two version
                        if (controller.GetCoprocessorVersion(3))
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text = controller.coprocessorFirmwareVersion3;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text == "False" ? UpdateState.COMPLETE : UpdateState.RESTORE_ORIGINAL_SETTINGS; // Restore setting were changed
                            item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                        }
                        else
                        {
                            if ((int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag == TimeoutCount)
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                                item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text = "?";
                                item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Get version error post update";
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = 0;
                            }
                            else
                            {
                                item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag = (int)item.SubItems[(int)AvailableUnitsListObjects.RETRY_COUNT].Tag + 1;
                            }
                        }
                        break;
                    // A "?" in any version column, left by a timed-out read before or after the
                    // update, marks the row as failed, and no restore is attempted. Otherwise
                    // SetOperatingMode(true) switches the device back.
                    case UpdateState.RESTORE_ORIGINAL_SETTINGS:
                        // Check if there were any errors during the update process
                        if(item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text == "?")  
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error updating device";
                        }
                        else if (controller.SetOperatingMode(true))
                        {
                            // Success, look for device to enter client mode.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.COMPLETE;
                            // Clearing the flag keeps OnFormClosing from offering to restore this
                            // device again.
                            item.SubItems[(int)AvailableUnitsListObjects.READER_CONTROLLER_OBJECT].Text = "False";
                        }
                        else
                        {
                            // Failure.
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error restoring client mode after update";
                        }
                        break;
                    // Rows stay in COMPLETE, and this check runs on every tick. A "?" in any
                    // version column turns the row into ERROR; otherwise the status text is
                    // rewritten as "Complete".
                    case UpdateState.COMPLETE:
                        // Check if there were any errors during the update process
                        if (item.SubItems[(int)AvailableUnitsListObjects.COLDFIRE_VERSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR1_VESRSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR2_VESRSION].Text == "?" ||
                            item.SubItems[(int)AvailableUnitsListObjects.COPROCESSOR3_VESRSION].Text == "?")
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag = UpdateState.ERROR;
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Error updating device";
                        }
                        else
                        {
                            item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Text = "Complete";
                        }
                        break;
                    // NOT_STARTED, READY_FOR_UPDATE and ERROR rows wait for a user action, so
                    // ProcessState does nothing with them.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Get number of readers OK to update and enable update button if > 0.
        /// </summary>
        private void EnableUpdateIfReady()
        {
            // Two conditions must both hold: at least one update kind is ticked and has a
            // non-empty path, and at least one checked row is READY_FOR_UPDATE. For example, a
            // ticked Coldfire box with no file browsed keeps the button disabled even if every row
            // is ready.
            bool atLeastOne = false;

            // Check to see if one of the update objects was selected.
            if ((cbUpdateBLE.Checked && tbBrowseBLE.Text != "") || (cbUpdateColdfire.Checked && tbBrowseColdfire.Text != "") ||
                (cbUpdateCoprocessor.Checked && tbBrowseCoprocessor.Text != ""))
            {
                // Update buttons should be active if one or more listed units is ready for update.
                foreach (ListViewItem item in lvAvailableUnits.Items)
                {
                    if (item.Checked)
                    {
                        if ((int)item.SubItems[(int)AvailableUnitsListObjects.UPDATE_STATUS].Tag == (int)UpdateState.READY_FOR_UPDATE)
                        {
                            atLeastOne = true;
                        }
                    }
                }
            }

            // The button colour follows its enabled state, as with the other action buttons on
            // this form.
            if (atLeastOne)
            {
                btnUpdateFirmware.BackColor = Color.DodgerBlue;
                btnUpdateFirmware.Enabled = true;
            }
            else
            {
                btnUpdateFirmware.BackColor = Color.LightGray;
                btnUpdateFirmware.Enabled = false;
            }
        }

        /// <summary>
        /// Main loop calls the ProcessState() 1000mS after last run.
        /// </summary>
        private void UpdateFirmwareStateMachine()
        {
            // The loop ends only through an exception, for example the abort from OnFormClosing or
            // the finalizer. The empty catch makes that a silent exit. Any other exception thrown
            // in ProcessState also ends polling for good, with no message.
            try
            {
                while (true)
                {
                    // ProcessState blocks this thread until the UI thread has finished the pass,
                    // so ticks are at least one second plus the pass time apart. Retry counts
                    // therefore measure passes, not exact seconds.
                    ProcessState();
                    Thread.Sleep(1000);  // Sleep: Get latest units every 1000mS
                }
            }
            catch (Exception)
            {
                // Thread aborted
            }
        }

        /// <summary>
        /// UI Handler that sets all checkmarks in the available units list (or off).
        /// </summary>
        private void ckbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each Checked change raises ItemChecked, so lvAvailableUnits_CheckedChanged and
            // EnableUpdateIfReady run once per row while this loop runs.
            foreach (var device in lvAvailableUnits.Items)
            {
                if (ckbxSelectAll.Checked == true)
                {
                    ((ListViewItem)device).Checked = true;
                }
                else
                {
                    ((ListViewItem)device).Checked = false;
                }
            }
        }

        /// <summary>
        /// Handles the update help button.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The help window is modal and centred on this form; the state machine keeps ticking
            // behind it through Invoke.
            UpdateHelpForm updateForm = new UpdateHelpForm();
            updateForm.StartPosition = FormStartPosition.CenterParent;
            updateForm.ShowDialog(this);
        }


        /// <summary>
        /// Checking "All Coprocessors" forces all three doors on and locks them. Unchecking only
        /// unlocks them and leaves them checked, so the user must untick the doors they do not
        /// want.
        /// </summary>
        private void cbAllCoprocessors_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAllCoprocessors.Checked)
            {
                cbDoor1.Enabled = false;
                cbDoor2.Enabled = false;
                cbDoor3.Enabled = false;

                cbDoor1.Checked = true;
                cbDoor2.Checked = true;
                cbDoor3.Checked = true;
            }
            else
            {
                cbDoor1.Enabled = true;
                cbDoor2.Enabled = true;
                cbDoor3.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the clicking of a list view column object to sort the device list.
        /// </summary>
        private void lvAvailableUnits_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (lvAvailableUnits.ListViewItemSorter != null && ((ListViewItemComparer)lvAvailableUnits.ListViewItemSorter).col == e.Column)
            {
                // Reverse the current sort direction for this column.
                if (((ListViewItemComparer)lvAvailableUnits.ListViewItemSorter).order == SortOrder.Ascending)
                {
                    // A second click on the column already sorted flips its direction; a click on
                    // any other column starts ascending. Assigning the new comparer below re-sorts
                    // the list.
                    lvAvailableUnits.Sorting = SortOrder.Descending;
                }
                else
                {
                    lvAvailableUnits.Sorting = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvAvailableUnits.Sorting = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            lvAvailableUnits.ListViewItemSorter = new ListViewItemComparer(e.Column, lvAvailableUnits.Sorting);
        }

        /// <summary>
        /// Handles updated to the list view item's wait time status updates.
        /// </summary>
        /// <param name="targetItem"></param>
        private void UpdateUnknownStatus(ListViewItem targetItem)
        {
            // Called from ProcessState, which already runs on the UI thread, so the Invoke branch
            // is only a guard for calls from other threads.
            if (lvAvailableUnits.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateUnknownStatus(targetItem)));
                return;
            }

            // Track how many ... we have in the time update.
            if (targetItem.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text == "..........")
            {
                // Cycles the percent column from empty to ten dots, one dot per call, then back to
                // empty. That is an 11-tick cycle that shows the row is still waiting.
                targetItem.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text = "";
            }
            else
            {
                targetItem.SubItems[(int)AvailableUnitsListObjects.UPDATE_PERCENT].Text += ".";
            }
        }

        /// <summary>
        /// Standard form disposal for designer components. The UDP client and the thread are not
        /// released here; OnFormClosing handles them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires each handler. The model list offers five
        /// entries, all matched by cbModelSelect_SelectedIndexChanged. The update check boxes,
        /// Select All and the action buttons start disabled, and the door and All Coprocessors
        /// boxes start checked but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateFirmware));
            this.lblSelectModel = new System.Windows.Forms.Label();
            this.cbModelSelect = new System.Windows.Forms.ComboBox();
            this.lvAvailableUnits = new System.Windows.Forms.ListView();
            this.cbUpdateColdfire = new System.Windows.Forms.CheckBox();
            this.cbUpdateCoprocessor = new System.Windows.Forms.CheckBox();
            this.cbUpdateBLE = new System.Windows.Forms.CheckBox();
            this.tbBrowseColdfire = new System.Windows.Forms.TextBox();
            this.tbBrowseCoprocessor = new System.Windows.Forms.TextBox();
            this.tbBrowseBLE = new System.Windows.Forms.TextBox();
            this.btnBrowseColdFire = new System.Windows.Forms.Button();
            this.btnBrowseCoprocessor = new System.Windows.Forms.Button();
            this.btnUpdateBLE = new System.Windows.Forms.Button();
            this.lblAvailableReaders = new System.Windows.Forms.Label();
            this.btnUpdateFirmware = new System.Windows.Forms.Button();
            this.openFileDialogColdfire = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogCoprocessor = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogBLE = new System.Windows.Forms.OpenFileDialog();
            this.btnPrepareDevices = new System.Windows.Forms.Button();
            this.ckbxSelectAll = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.cbAllCoprocessors = new System.Windows.Forms.CheckBox();
            this.cbDoor1 = new System.Windows.Forms.CheckBox();
            this.cbDoor2 = new System.Windows.Forms.CheckBox();
            this.cbDoor3 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblSelectModel
            // 
            this.lblSelectModel.AutoSize = true;
            this.lblSelectModel.BackColor = System.Drawing.Color.White;
            this.lblSelectModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectModel.ForeColor = System.Drawing.Color.Black;
            this.lblSelectModel.Location = new System.Drawing.Point(18, 22);
            this.lblSelectModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectModel.Name = "lblSelectModel";
            this.lblSelectModel.Size = new System.Drawing.Size(105, 20);
            this.lblSelectModel.TabIndex = 0;
            this.lblSelectModel.Text = "Select Model:";
            // 
            // cbModelSelect
            // 
            this.cbModelSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbModelSelect.FormattingEnabled = true;
            this.cbModelSelect.Items.AddRange(new object[] {
            "IP Bridge V1",
            "IP Bridge V2",
            "RC03 Classic",
            "RC03 Coldfire",
            "RC04"});
            this.cbModelSelect.Location = new System.Drawing.Point(135, 18);
            this.cbModelSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbModelSelect.Name = "cbModelSelect";
            this.cbModelSelect.Size = new System.Drawing.Size(180, 28);
            this.cbModelSelect.TabIndex = 1;
            this.cbModelSelect.SelectedIndexChanged += new System.EventHandler(this.cbModelSelect_SelectedIndexChanged);
            // 
            // lvAvailableUnits
            // 
            this.lvAvailableUnits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lvAvailableUnits.CheckBoxes = true;
            this.lvAvailableUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvAvailableUnits.FullRowSelect = true;
            this.lvAvailableUnits.GridLines = true;
            this.lvAvailableUnits.Location = new System.Drawing.Point(18, 102);
            this.lvAvailableUnits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lvAvailableUnits.Name = "lvAvailableUnits";
            this.lvAvailableUnits.Size = new System.Drawing.Size(1160, 239);
            this.lvAvailableUnits.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAvailableUnits.TabIndex = 2;
            this.lvAvailableUnits.UseCompatibleStateImageBehavior = false;
            this.lvAvailableUnits.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAvailableUnits_ColumnClick);
            this.lvAvailableUnits.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvAvailableUnits_CheckedChanged);
            // 
            // cbUpdateColdfire
            // 
            this.cbUpdateColdfire.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbUpdateColdfire.AutoSize = true;
            this.cbUpdateColdfire.Enabled = false;
            this.cbUpdateColdfire.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUpdateColdfire.Location = new System.Drawing.Point(97, 401);
            this.cbUpdateColdfire.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbUpdateColdfire.Name = "cbUpdateColdfire";
            this.cbUpdateColdfire.Size = new System.Drawing.Size(151, 24);
            this.cbUpdateColdfire.TabIndex = 3;
            this.cbUpdateColdfire.Text = "Update ColdFire";
            this.cbUpdateColdfire.UseVisualStyleBackColor = true;
            this.cbUpdateColdfire.CheckedChanged += new System.EventHandler(this.cbUpdateColdfire_CheckedChanged);
            // 
            // cbUpdateCoprocessor
            // 
            this.cbUpdateCoprocessor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbUpdateCoprocessor.AutoSize = true;
            this.cbUpdateCoprocessor.Enabled = false;
            this.cbUpdateCoprocessor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUpdateCoprocessor.Location = new System.Drawing.Point(97, 444);
            this.cbUpdateCoprocessor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbUpdateCoprocessor.Name = "cbUpdateCoprocessor";
            this.cbUpdateCoprocessor.Size = new System.Drawing.Size(182, 24);
            this.cbUpdateCoprocessor.TabIndex = 4;
            this.cbUpdateCoprocessor.Text = "Update Coprocessor";
            this.cbUpdateCoprocessor.UseVisualStyleBackColor = true;
            this.cbUpdateCoprocessor.CheckedChanged += new System.EventHandler(this.cbUpdateCoprocessor_CheckedChanged);
            // 
            // cbUpdateBLE
            // 
            this.cbUpdateBLE.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbUpdateBLE.AutoSize = true;
            this.cbUpdateBLE.Enabled = false;
            this.cbUpdateBLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUpdateBLE.Location = new System.Drawing.Point(97, 485);
            this.cbUpdateBLE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbUpdateBLE.Name = "cbUpdateBLE";
            this.cbUpdateBLE.Size = new System.Drawing.Size(123, 24);
            this.cbUpdateBLE.TabIndex = 5;
            this.cbUpdateBLE.Text = "Update BLE";
            this.cbUpdateBLE.UseVisualStyleBackColor = true;
            this.cbUpdateBLE.CheckedChanged += new System.EventHandler(this.cbUpdateBLE_CheckedChanged);
            // 
            // tbBrowseColdfire
            // 
            this.tbBrowseColdfire.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tbBrowseColdfire.Enabled = false;
            this.tbBrowseColdfire.Location = new System.Drawing.Point(294, 399);
            this.tbBrowseColdfire.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbBrowseColdfire.Name = "tbBrowseColdfire";
            this.tbBrowseColdfire.ReadOnly = true;
            this.tbBrowseColdfire.Size = new System.Drawing.Size(620, 26);
            this.tbBrowseColdfire.TabIndex = 6;
            // 
            // tbBrowseCoprocessor
            // 
            this.tbBrowseCoprocessor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tbBrowseCoprocessor.Enabled = false;
            this.tbBrowseCoprocessor.Location = new System.Drawing.Point(294, 440);
            this.tbBrowseCoprocessor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbBrowseCoprocessor.Name = "tbBrowseCoprocessor";
            this.tbBrowseCoprocessor.ReadOnly = true;
            this.tbBrowseCoprocessor.Size = new System.Drawing.Size(620, 26);
            this.tbBrowseCoprocessor.TabIndex = 7;
            // 
            // tbBrowseBLE
            // 
            this.tbBrowseBLE.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.tbBrowseBLE.Enabled = false;
            this.tbBrowseBLE.Location = new System.Drawing.Point(294, 481);
            this.tbBrowseBLE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbBrowseBLE.Name = "tbBrowseBLE";
            this.tbBrowseBLE.ReadOnly = true;
            this.tbBrowseBLE.Size = new System.Drawing.Size(620, 26);
            this.tbBrowseBLE.TabIndex = 8;
            // 
            // btnBrowseColdFire
            // 
            this.btnBrowseColdFire.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowseColdFire.BackColor = System.Drawing.Color.LightGray;
            this.btnBrowseColdFire.Enabled = false;
            this.btnBrowseColdFire.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseColdFire.ForeColor = System.Drawing.Color.White;
            this.btnBrowseColdFire.Location = new System.Drawing.Point(925, 398);
            this.btnBrowseColdFire.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrowseColdFire.Name = "btnBrowseColdFire";
            this.btnBrowseColdFire.Size = new System.Drawing.Size(104, 31);
            this.btnBrowseColdFire.TabIndex = 9;
            this.btnBrowseColdFire.Text = "Browse...";
            this.btnBrowseColdFire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseColdFire.UseVisualStyleBackColor = false;
            this.btnBrowseColdFire.Click += new System.EventHandler(this.btnBrowseColdFire_Click);
            // 
            // btnBrowseCoprocessor
            // 
            this.btnBrowseCoprocessor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowseCoprocessor.BackColor = System.Drawing.Color.LightGray;
            this.btnBrowseCoprocessor.Enabled = false;
            this.btnBrowseCoprocessor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseCoprocessor.ForeColor = System.Drawing.Color.White;
            this.btnBrowseCoprocessor.Location = new System.Drawing.Point(925, 438);
            this.btnBrowseCoprocessor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnBrowseCoprocessor.Name = "btnBrowseCoprocessor";
            this.btnBrowseCoprocessor.Size = new System.Drawing.Size(104, 29);
            this.btnBrowseCoprocessor.TabIndex = 10;
            this.btnBrowseCoprocessor.Text = "Browse...";
            this.btnBrowseCoprocessor.UseVisualStyleBackColor = false;
            this.btnBrowseCoprocessor.Click += new System.EventHandler(this.btnBrowseCoprocessor_Click);
            // 
            // btnUpdateBLE
            // 
            this.btnUpdateBLE.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdateBLE.BackColor = System.Drawing.Color.LightGray;
            this.btnUpdateBLE.Enabled = false;
            this.btnUpdateBLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateBLE.ForeColor = System.Drawing.Color.White;
            this.btnUpdateBLE.Location = new System.Drawing.Point(925, 480);
            this.btnUpdateBLE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUpdateBLE.Name = "btnUpdateBLE";
            this.btnUpdateBLE.Size = new System.Drawing.Size(104, 31);
            this.btnUpdateBLE.TabIndex = 11;
            this.btnUpdateBLE.Text = "Browse...";
            this.btnUpdateBLE.UseVisualStyleBackColor = false;
            this.btnUpdateBLE.Click += new System.EventHandler(this.btnUpdateBLE_Click);
            // 
            // lblAvailableReaders
            // 
            this.lblAvailableReaders.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblAvailableReaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailableReaders.ForeColor = System.Drawing.Color.White;
            this.lblAvailableReaders.Location = new System.Drawing.Point(18, 65);
            this.lblAvailableReaders.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAvailableReaders.Name = "lblAvailableReaders";
            this.lblAvailableReaders.Size = new System.Drawing.Size(1162, 40);
            this.lblAvailableReaders.TabIndex = 12;
            this.lblAvailableReaders.Text = "Available Units";
            this.lblAvailableReaders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdateFirmware.BackColor = System.Drawing.Color.LightGray;
            this.btnUpdateFirmware.Enabled = false;
            this.btnUpdateFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateFirmware.ForeColor = System.Drawing.Color.White;
            this.btnUpdateFirmware.Location = new System.Drawing.Point(577, 528);
            this.btnUpdateFirmware.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(158, 60);
            this.btnUpdateFirmware.TabIndex = 13;
            this.btnUpdateFirmware.Text = "Update";
            this.btnUpdateFirmware.UseVisualStyleBackColor = false;
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // openFileDialogBLE
            // 
            this.openFileDialogBLE.Filter = "RC04 BLE Files|*.bl4";
            // 
            // btnPrepareDevices
            // 
            this.btnPrepareDevices.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnPrepareDevices.BackColor = System.Drawing.Color.LightGray;
            this.btnPrepareDevices.Enabled = false;
            this.btnPrepareDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrepareDevices.ForeColor = System.Drawing.Color.White;
            this.btnPrepareDevices.Location = new System.Drawing.Point(394, 528);
            this.btnPrepareDevices.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPrepareDevices.Name = "btnPrepareDevices";
            this.btnPrepareDevices.Size = new System.Drawing.Size(158, 60);
            this.btnPrepareDevices.TabIndex = 15;
            this.btnPrepareDevices.Text = "Prepare Devices";
            this.btnPrepareDevices.UseVisualStyleBackColor = false;
            this.btnPrepareDevices.Click += new System.EventHandler(this.btnPrepareDevices_Click);
            // 
            // ckbxSelectAll
            // 
            this.ckbxSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ckbxSelectAll.AutoSize = true;
            this.ckbxSelectAll.Enabled = false;
            this.ckbxSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbxSelectAll.Location = new System.Drawing.Point(28, 351);
            this.ckbxSelectAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbxSelectAll.Name = "ckbxSelectAll";
            this.ckbxSelectAll.Size = new System.Drawing.Size(236, 24);
            this.ckbxSelectAll.TabIndex = 16;
            this.ckbxSelectAll.Text = "Select all discovered devices";
            this.ckbxSelectAll.UseVisualStyleBackColor = true;
            this.ckbxSelectAll.CheckedChanged += new System.EventHandler(this.ckbxSelectAll_CheckedChanged);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.BackgroundImage")));
            this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Location = new System.Drawing.Point(1142, 11);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(36, 40);
            this.buttonHelp.TabIndex = 17;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // cbAllCoprocessors
            // 
            this.cbAllCoprocessors.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbAllCoprocessors.AutoSize = true;
            this.cbAllCoprocessors.Checked = true;
            this.cbAllCoprocessors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAllCoprocessors.Enabled = false;
            this.cbAllCoprocessors.Location = new System.Drawing.Point(135, 484);
            this.cbAllCoprocessors.Name = "cbAllCoprocessors";
            this.cbAllCoprocessors.Size = new System.Drawing.Size(154, 24);
            this.cbAllCoprocessors.TabIndex = 18;
            this.cbAllCoprocessors.Text = "All Coprocessors";
            this.cbAllCoprocessors.UseVisualStyleBackColor = true;
            this.cbAllCoprocessors.Visible = false;
            this.cbAllCoprocessors.CheckedChanged += new System.EventHandler(this.cbAllCoprocessors_CheckedChanged);
            // 
            // cbDoor1
            // 
            this.cbDoor1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoor1.AutoSize = true;
            this.cbDoor1.Checked = true;
            this.cbDoor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDoor1.Enabled = false;
            this.cbDoor1.Location = new System.Drawing.Point(294, 483);
            this.cbDoor1.Name = "cbDoor1";
            this.cbDoor1.Size = new System.Drawing.Size(83, 24);
            this.cbDoor1.TabIndex = 19;
            this.cbDoor1.Text = "Door 1";
            this.cbDoor1.UseVisualStyleBackColor = true;
            this.cbDoor1.Visible = false;
            // 
            // cbDoor2
            // 
            this.cbDoor2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoor2.AutoSize = true;
            this.cbDoor2.Checked = true;
            this.cbDoor2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDoor2.Enabled = false;
            this.cbDoor2.Location = new System.Drawing.Point(383, 483);
            this.cbDoor2.Name = "cbDoor2";
            this.cbDoor2.Size = new System.Drawing.Size(83, 24);
            this.cbDoor2.TabIndex = 20;
            this.cbDoor2.Text = "Door 2";
            this.cbDoor2.UseVisualStyleBackColor = true;
            this.cbDoor2.Visible = false;
            // 
            // cbDoor3
            // 
            this.cbDoor3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbDoor3.AutoSize = true;
            this.cbDoor3.Checked = true;
            this.cbDoor3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDoor3.Enabled = false;
            this.cbDoor3.Location = new System.Drawing.Point(472, 483);
            this.cbDoor3.Name = "cbDoor3";
            this.cbDoor3.Size = new System.Drawing.Size(83, 24);
            this.cbDoor3.TabIndex = 21;
            this.cbDoor3.Text = "Door 3";
            this.cbDoor3.UseVisualStyleBackColor = true;
            this.cbDoor3.Visible = false;
            // 
            // UpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1195, 605);
            this.Controls.Add(this.cbDoor3);
            this.Controls.Add(this.cbDoor2);
            this.Controls.Add(this.cbDoor1);
            this.Controls.Add(this.cbAllCoprocessors);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ckbxSelectAll);
            this.Controls.Add(this.btnPrepareDevices);
            this.Controls.Add(this.btnUpdateFirmware);
            this.Controls.Add(this.lblAvailableReaders);
            this.Controls.Add(this.btnUpdateBLE);
            this.Controls.Add(this.btnBrowseCoprocessor);
            this.Controls.Add(this.btnBrowseColdFire);
            this.Controls.Add(this.tbBrowseBLE);
            this.Controls.Add(this.tbBrowseCoprocessor);
            this.Controls.Add(this.tbBrowseColdfire);
            this.Controls.Add(this.cbUpdateBLE);
            this.Controls.Add(this.cbUpdateCoprocessor);
            this.Controls.Add(this.cbUpdateColdfire);
            this.Controls.Add(this.lvAvailableUnits);
            this.Controls.Add(this.cbModelSelect);
            this.Controls.Add(this.lblSelectModel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximumSize = new System.Drawing.Size(1217, 1361);
            this.MinimumSize = new System.Drawing.Size(1217, 661);
            this.Name = "UpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MELRAVIA Firmware Update";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Orders rows by the text of one column. The IP column is compared numerically, octet by
        /// octet, and every other column by string comparison. The result is negated when the order
        /// is descending.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// col is the subitem index to compare and order is the direction.
            /// lvAvailableUnits_ColumnClick reads both to decide whether a click repeats the
            /// current sort.
            /// </summary>
            public int col;
            public SortOrder order;

            // Default sort by MAC address.
            public ListViewItemComparer()
            {
                // Defaults to the MAC column, ascending, which is the same sort
                // UpdateDisplayedReaders sets through the two-argument constructor.
                col = (int)AvailableUnitsListObjects.MAC_ID;
                order = SortOrder.Ascending;
            }

            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                col = column;
                order = sortOrder;
            }

            /// <summary>
            /// Returns a negative value, zero or a positive value, with its sign flipped for
            /// descending order. x and y must be ListViewItems that have a subitem at col.
            /// </summary>
            public int Compare(object x, object y)
            {
                int returnVal = -1;

                // This special case allows the IP Address field to be sorted numerically
                // by octet.
                if (col == (int)AvailableUnitsListObjects.IP_ADDRESS)
                {
                    // Both texts must split into at least four dot-separated integers; otherwise
                    // the indexing or Convert.ToInt32 throws during the sort.
                    string[] xBytes = ((ListViewItem)x).SubItems[col].Text.Split('.');
                    string[] yBytes = ((ListViewItem)y).SubItems[col].Text.Split('.');

                    for (int i = 0; i < 4; i++)
                    {
                        int xValue = Convert.ToInt32(xBytes[i]);
                        int yValue = Convert.ToInt32(yBytes[i]);

                        if (xValue == yValue)
                        {
                            returnVal = 0;
                        }
                        else
                        {
                            if (xValue > yValue)
                            {
                                returnVal = 1;
                            }
                            else if (yValue > xValue)
                            {
                                returnVal = -1;
                            }
                        }

                        // Exit at the first difference.
                        if (returnVal != 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // Normal sort option using Compare().
                    returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                }

                // Override return for descending order.
                if (order == SortOrder.Descending)
                {
                    // Descending order reuses the ascending result with its sign flipped; equal
                    // rows stay at 0.
                    returnVal *= -1;
                }

                return returnVal;
            }
        }
    }
}
