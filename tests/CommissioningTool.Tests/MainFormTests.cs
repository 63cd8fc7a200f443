using System;
using System.Linq;
using System.Windows.Forms;
using Commissioning_Tool;
using ReaderStandIn;
using Xunit;

namespace CommissioningTool.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own handlers against two reader stand-ins on
    /// loopback: reader A (MAC ...:02, RC03) and reader B (MAC ...:01, RC04) on the next address.
    /// </summary>
    public class MainFormTests : IClassFixture<UiFixture>, IDisposable
    {
        readonly UiFixture ui;
        readonly Main main;
        /// <summary>
        /// Reader A has the higher MAC (...:02), so it sorts after reader B in the list's default
        /// order by MAC.
        /// </summary>
        readonly Reader readerA, readerB;
        readonly string addressA, addressB;

        public MainFormTests(UiFixture ui)
        {
            this.ui = ui;
            main = ui.Main;
            // Each reader gets a new loopback address, handed back through out. Discover relies on
            // B being on the address after A.
            readerA = StandIns.StartReader("00:18:C8:00:00:02", "P3", out addressA);
            readerB = StandIns.StartReader("00:18:C8:00:00:01", "P4", out addressB);
            // Shown again for every test, because xUnit builds a new instance of this class per
            // test while the window stays the same.
            ui.Ui(() => main.Show());
        }

        /// <summary>
        /// Only the readers are stopped here. The window belongs to the fixture and outlives each
        /// test.
        /// </summary>
        public void Dispose()
        {
            readerA.Stop();
            readerB.Stop();
        }

        ListView List => Private.Get<ListView>(main, "lvDiscoverList");

        /// <summary>
        /// Matches on column 3 (the IP address) and gives null while the row is not listed yet. The
        /// callers poll this through WaitUi.
        /// </summary>
        ListViewItem Row(string address) => List.Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[3].Text == address);

        /// <summary>Add Device By IP with a range: the dialog is filled and its Add button pressed.</summary>
        void AddByIp(string start, string end)
        {
            ui.Ui(() =>
            {
                // A WinForms timer ticks on the UI thread every 50 ms and does nothing until the
                // Add Device By IP dialog appears in Application.OpenForms. It then stops itself
                // before filling the dialog, so the dialog is filled and its Add button pressed
                // only once.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<AddReaderByIPForm>().FirstOrDefault();
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    // The range check box is ticked only when an end is given. With null, the end
                    // box is emptied and a single address is added.
                    Private.Get<CheckBox>(dialog, "ckbxScanRange").Checked = end != null;
                    Private.Get<TextBox>(dialog, "txtbxIPAddress").Text = start;
                    Private.Get<TextBox>(dialog, "txtbxEndAddress").Text = end ?? "";
                    Private.Get<Button>(dialog, "btnAddDevice").PerformClick();
                };
                timer.Start();
                // The handler is posted rather than called, so ui.Ui returns at once instead of
                // waiting on the handler. The timer, already running, fills the dialog while the
                // handler has it open.
                main.BeginInvoke((Action)(() => Private.Handler(main, "btnAddReader_Click")));
            });
        }

        void Discover()
        {
            // Clearing first makes Row find only the rows this test's readers produce, not rows
            // left by an earlier test.
            ui.Ui(() => List.Items.Clear());
            AddByIp(addressA, addressB.Split('.')[3]);
            Assert.True(ui.WaitUi(() => Row(addressA) != null && Row(addressB) != null, 5000), "both readers listed");
            // A row appears before its reader's settings are read. A non-null remoteHostName on
            // the ReaderController in column 5's Tag shows that they have arrived.
            Assert.True(ui.WaitUi(() => ((ReaderController)Row(addressA).SubItems[5].Tag).remoteHostName != null, 5000), "settings gathered");
        }

        [Fact]
        public void AddDeviceByIpRangeListsEachReaderWithItsDetails()
        {
            Discover();
            ui.Ui(() =>
            {
                ListViewItem row = Row(addressA);
                // Column 1 shows the MAC with dashes in place of colons, and column 2 shows the
                // model.
                Assert.Equal(new[] { "00-18-C8-00-00-02", "RC03", addressA }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text });
                Assert.Equal("RC04", Row(addressB).SubItems[2].Text);
                var reader = (ReaderController)row.SubItems[5].Tag;
                Assert.Equal("42.15", reader.coldfireFirmwareVersion);
                Assert.True(reader.isConfigurable);
                Assert.Equal(System.Drawing.Color.Black, row.ForeColor);
            });
        }

        [Theory]
        [InlineData("300.1.2.3", null, false)]
        [InlineData("127.0.0", null, false)]
        [InlineData("127.0.0.20", "19", false)]
        [InlineData("127.0.0.20", "256", false)]
        [InlineData("127.0.0.20", "99999999999", false)]
        [InlineData("127.0.0.20", "22", true)]
        public void AddDeviceByIpRefusesInvalidAddresses(string start, string end, bool accepted)
        {
            ui.Ui(() =>
            {
                // The dialog is built directly, without the main window, so no reader is contacted
                // here.
                using (var dialog = new AddReaderByIPForm())
                {
                    Private.Get<CheckBox>(dialog, "ckbxScanRange").Checked = end != null;
                    Private.Get<TextBox>(dialog, "txtbxIPAddress").Text = start;
                    Private.Get<TextBox>(dialog, "txtbxEndAddress").Text = end ?? "";
                    Assert.Equal(accepted, Private.Get<Button>(dialog, "btnAddDevice").Enabled);
                    if (accepted)
                    {
                        Private.Handler(dialog, "btnAddDevice_Click");
                        Assert.Equal(new[] { "127.0.0.20", "127.0.0.21", "127.0.0.22" }, dialog.addList);
                    }
                }
            });
        }

        [Fact]
        public void ShowReaderInfoShowsTheSettingsReadFromTheReader()
        {
            Discover();
            ui.Ui(() =>
            {
                Private.Get<CheckBox>(main, "ckbxShowReaderInfo").Checked = true;
                ListViewItem row = Row(addressA);
                // Row A is both focused and selected, as a user's click would leave it, before the
                // info form is read.
                row.Focused = true;
                row.Selected = true;
            });
            var info = ui.Ui(() => Private.Get<ReaderInfoDisplay>(main, "readerInfoForm"));
            Assert.True(ui.WaitUi(() => Private.Get<TextBox>(info, "txtInfo").Text.Contains("readerhost.test"), 5000), "info filled");
            string text = ui.Ui(() => Private.Get<TextBox>(info, "txtInfo").Text);
            Assert.Contains("00:18:C8:00:00:02", text);
            // The server port is bytes 24 and 25 of reader A's Setup0, low byte first. For
            // example, 0x40 and 0x9C give 0x40 + (0x9C << 8) = 40000.
            Assert.Contains("Server Port:       " + readerA.Setup0.Skip(24).Take(2).Select((b, i) => b << (8 * i)).Sum(), text);
            Assert.Contains("Mode:              Client", text);
            // Unticked again so that the next test starts with the info form off.
            ui.Ui(() => Private.Get<CheckBox>(main, "ckbxShowReaderInfo").Checked = false);
        }

        [Theory]
        [InlineData("40001")]
        [InlineData("")]
        public void ConfigureSelectedUnitWritesHostPortAndModeAndShowsSuccess(string port)
        {
            Discover();
            // With an empty port box, the expected host port is the one already in Setup0 at bytes
            // 74 and 75, low byte first. Since << binds tighter than |, this is [74] | ([75] <<
            // 8); for example, 0x41 and 0x9C give 40001.
            string hostPort = port != "" ? port : (readerA.Setup0[74] | readerA.Setup0[75] << 8).ToString();
            ui.Ui(() =>
            {
                // The button reads "Basic Settings" while the advanced view is showing. One click
                // switches the view, which makes the mode and addressing controls usable.
                if (Private.Get<Button>(main, "btnOpMode").Text != "Basic Settings")
                {
                    Private.Call(main, "btnOpMode_Click", Private.Get<Button>(main, "btnOpMode"), EventArgs.Empty);
                }
                Private.Get<CheckBox>(main, "ckbxMode").Checked = true;
                Private.Get<CheckBox>(main, "ckbxNetworkAddressing").Checked = false;
                Private.Get<RadioButton>(main, "rbtnClient").Checked = true;
                Private.Get<CheckBox>(main, "ckbxSpecifyIPAddress").Checked = true;
                Private.Get<TextBox>(main, "txtHostIPAddress").Text = "127.0.0.1";
                Private.Get<TextBox>(main, "txtPort").Text = port;
                Private.Get<TextBox>(main, "txtDNS").Text = "127.0.0.1";
                Row(addressA).Checked = true;
                Private.Handler(main, "btnInitialize_Click");
            });
            Assert.True(ui.WaitUi(() => Row(addressA).SubItems[4].Text == "Yes", 8000), "status Yes");
            Assert.Equal("mode client, server port " + (readerA.Setup0[24] | readerA.Setup0[25] << 8) + ", host IP 127.0.0.1, host port " + hostPort + ", DNS 127.0.0.1, static IP " + addressA + "/24, gateway 127.0.0.1, DHCP off",
                readerA.CommunicationState());
            // The host name on the reader stays empty, because only an IP address was given for
            // the host.
            Assert.Equal("", readerA.HostName);
            ui.Ui(() =>
            {
                // Undoes this test's changes to the shared window: the row is unchecked, the view
                // toggled back and the specify-IP box unticked.
                Row(addressA).Checked = false;
                Private.Call(main, "btnOpMode_Click", Private.Get<Button>(main, "btnOpMode"), EventArgs.Empty);
                Private.Get<CheckBox>(main, "ckbxSpecifyIPAddress").Checked = false;
            });
        }

        [Fact]
        public void ListSelectsAllSortsCopiesMacAndTogglesAdvancedView()
        {
            Discover();
            ui.Ui(() =>
            {
                // sorted by MAC ID: reader B (...:01) first; a click on the MAC column reverses it
                Assert.Equal(addressB, List.Items[0].SubItems[3].Text);
                Private.Call(main, "lvDiscoverList_ColumnClick", List, new ColumnClickEventArgs(1));
                Assert.Equal(addressA, List.Items[0].SubItems[3].Text);
                // After a click on column 1 has reversed the MAC order, a click on the model
                // column sorts by model, with RC03 ahead of RC04.
                Private.Call(main, "lvDiscoverList_ColumnClick", List, new ColumnClickEventArgs(2));
                Assert.Equal("RC03", List.Items[0].SubItems[2].Text);

                Private.Get<CheckBox>(main, "ckbxSelectAll").Checked = true;
                Assert.True(List.Items.Cast<ListViewItem>().All(item => item.Checked));
                // Checking every row enables Initialize, which needs at least one checked row.
                Assert.True(Private.Get<Button>(main, "btnInitialize").Enabled);
                Private.Get<CheckBox>(main, "ckbxSelectAll").Checked = false;

                List.SelectedItems.Clear();
                Row(addressB).Selected = true;
                // A double-click copies the selected row's MAC to the clipboard, in the dashed
                // form shown in the list.
                Private.Call(main, "lvDiscoverList_MouseDoubleClick", List, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("00-18-C8-00-00-01", Clipboard.GetText());

                var opMode = Private.Get<Button>(main, "btnOpMode");
                Private.Call(main, "btnOpMode_Click", opMode, EventArgs.Empty);
                Assert.True(Private.Get<CheckBox>(main, "ckbxMode").Visible);
                Assert.Equal("Basic Settings", opMode.Text);
                Private.Call(main, "btnOpMode_Click", opMode, EventArgs.Empty);
                Assert.False(Private.Get<CheckBox>(main, "ckbxMode").Visible);
                Assert.Equal("Advanced Settings", opMode.Text);
            });
        }

        [Fact]
        public void EncryptionSettingsTurnEncryptionOnWithAKeyAndOffAgain()
        {
            Discover();
            // A 32-byte key written as 64 hex digits: 01, 02 and so on up to 20 (that is, bytes 1
            // to 32).
            string key = string.Concat(Enumerable.Range(1, 32).Select(i => i.ToString("X2")));
            var form = ui.Ui(() =>
            {
                Row(addressA).Checked = true;
                // The display takes its readers from the rows checked when it is built. Row A is
                // unchecked right after, so the shared list is left as it was.
                var display = new Commissioning_Tool.Encryption.EncryptionDisplay(List);
                Row(addressA).Checked = false;
                display.Show(main);
                Private.Get<CheckBox>(display, "ckbxEnableEncryption").Checked = true;
                Private.Get<TextBox>(display, "txtKey").Text = key;
                Private.Handler(display, "btnApply_Click");
                return display;
            });
            // The status cell of the display's first reader is read repeatedly while waiting. It
            // is expected to change from the reader's reply.
            var state = ui.Ui(() => Private.Get<ListView>(form, "lvReaders").Items[0].SubItems[2]);
            Assert.True(ui.WaitUi(() => state.Text == "Enabled", 6000), "D1 reports encryption on");
            Assert.Equal(1, readerA.Setup1[4]);
            // The key is split into halves. Bytes 1 to 16 are stored at Setup1[5..20] and bytes 17
            // to 32 at Setup1[54..69], with Setup1[4] as the on/off flag.
            Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), readerA.Setup1.Skip(5).Take(16));
            Assert.Equal(Enumerable.Range(17, 16).Select(i => (byte)i), readerA.Setup1.Skip(54).Take(16));

            ui.Ui(() =>
            {
                Private.Get<CheckBox>(form, "ckbxEnableEncryption").Checked = false;
                Private.Handler(form, "btnApply_Click");
            });
            Assert.True(ui.WaitUi(() => state.Text == "Disabled", 6000), "D1 reports encryption off");
            Assert.Equal(0, readerA.Setup1[4]);
            ui.Ui(() => form.Close());
        }

        [Theory]
        [InlineData("/srv/fw/NE64_PowerNet_NE64_V30.01.sx3", true)]
        [InlineData("C:\\fw\\NE64_PowerNet_NE64_V30.01.sx3", true)]
        [InlineData("/srv/fw/RC03_42.16.sx3", false)]
        public void UpdateRefusesTheOutdatedFirmwareFile(string file, bool refused)
        {
            bool messageShown = ui.Ui(() =>
            {
                bool shown = false;
                // An empty list is passed in, so no reader is involved. Only the file check before
                // any update is tested.
                var form = new UpdateFirmware(new ListView());
                form.Show(main);
                Private.Get<TextBox>(form, "tbBrowseColdfire").Text = file;
                var timer = new Timer { Interval = 50 };
                // The timer ticks only while a message loop runs inside the handler. Closing the
                // message box found there lets the handler return, and records that a box was
                // shown.
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        shown = true;
                        box.Close();
                    }
                };
                timer.Start();
                Private.Handler(form, "btnUpdateFirmware_Click");
                // By this point the handler has returned, so any box it showed has already been
                // seen and closed.
                timer.Stop();
                form.Close();
                return shown;
            });
            Assert.Equal(refused, messageShown);
        }

        [Fact]
        public void ConnectivityTestRunsItsFourStepsAgainstLocalStandIns()
        {
            ushort hostPort = StandIns.FreePort();
            string dnsAddress;
            var host = StartHostAndDns(hostPort, out dnsAddress);
            try
            {
                var form = ui.Ui(() =>
                {
                    var test = new ConnectionTestForm();
                    test.Show(main);
                    Private.Get<CheckBox>(test, "cbDefaultSetup").Checked = false;
                    Private.Get<TextBox>(test, "tbHostAddress").Text = "localhost";
                    Private.Get<TextBox>(test, "tbHostPort").Text = hostPort.ToString();
                    Private.Get<TextBox>(test, "tbDnsAddress").Text = dnsAddress;
                    Private.Handler(test, "btnStartTest_Click");
                    return test;
                });
                // The wait ends on either outcome, so a failure is reported by the assertions
                // below instead of by a 20-second timeout.
                Assert.True(ui.WaitUi(() => Private.Get<Label>(form, "lblCurrentStatus").Text == "Success" || Private.Get<Label>(form, "lblCurrentStatus").Text == "Failure", 20000), "test finished");
                ui.Ui(() =>
                {
                    // Expects all four stages (DNS, name server, host and mock connection) to
                    // pass, then the overall status "Success".
                    Assert.Equal(new[] { "Pass", "Pass", "Pass", "Pass", "Success" },
                        new[] { "btnDnsResult", "btnNSResult", "btnHostResult", "btnMockConnResult" }.Select(name => Private.Get<Button>(form, name).Text)
                        .Concat(new[] { Private.Get<Label>(form, "lblCurrentStatus").Text }));
                    Assert.Contains("Stage 4: Pass", (string)Private.Call(form, "GetFullReport"));
                    form.Close();
                });
            }
            finally
            {
                host.Stop();
            }
        }

        static Reader StartHostAndDns(ushort hostPort, out string dnsAddress)
        {
            dnsAddress = StandIns.NextAddress();
            var options = new ReaderOptions { Address = System.Net.IPAddress.Parse(dnsAddress), HostPort = hostPort, ServerPort = StandIns.FreePort() };
            options.DnsNames["localhost"] = System.Net.IPAddress.Loopback;
            var reader = new Reader(options, null);
            reader.Start();
            return reader;
        }
    }
}
