/*
 * Lists the readers checked in the main window, lets the user write one security setting to all of
 * them, and keeps the Encryption column in step with each controller's cached flag. The
 * constructor copies the checked rows and their controllers. Apply checks the key, sends the
 * setting to each reader and sets pendingQueries. The timer is started in InitializeComponent and
 * stopped on close; while that count lasts it queries the readers again, and on every tick it
 * repaints the column.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Commissioning_Tool.Encryption
{
    /// <summary>
    /// Shows the encryption state (from the D1 reply) of each reader checked in the main list and
    /// sets it with ReaderController.SetSecuritySettings (C1). The key is entered as 64 hex
    /// characters (32 bytes). For a few seconds after a write the readers are queried again once a
    /// second (a reader resets after the write), and the state column follows the replies.
    /// </summary>
    public class EncryptionDisplay : Form
    {
        private ListView lvReaders;
        private CheckBox ckbxEnableEncryption;
        private Label lblKey;
        private TextBox txtKey;
        private Button btnApply;
        private Button btnClose;
        private Timer timerRefresh;
        /// <summary>
        /// Ticks still due to query the readers again: Apply sets 3 and each tick takes one, so
        /// about three queries follow a write.
        /// </summary>
        private int pendingQueries;

        public EncryptionDisplay(ListView deviceListView)
        {
            InitializeComponent();

            // The main list keeps the ReaderController in the Tag of sub-item 5.
            foreach (ListViewItem device in deviceListView.Items)
            {
                if (device.Checked)
                {
                    var controller = (ReaderController)device.SubItems[5].Tag;
                    var item = new ListViewItem(new[] { controller.macAddress, controller.ipAddress, "", "" });
                    // The row's Tag holds the controller, so Apply and the timer reach it without
                    // going back to the main list.
                    item.Tag = controller;
                    lvReaders.Items.Add(item);
                }
            }
            // Fills the Encryption column at once from the cached flags, before the first tick.
            ShowEncryptionState();
        }

        private void ShowEncryptionState()
        {
            foreach (ListViewItem item in lvReaders.Items)
            {
                item.SubItems[2].Text = ((ReaderController)item.Tag).encryptionEnabled ? "Enabled" : "Disabled";
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            // The key is checked only when enabling. After Trim, 64 hex characters in either case
            // pass, while 63 characters or a 'G' fail.
            if (ckbxEnableEncryption.Checked
                && (key.Length != 64 || !key.All(c => Uri.IsHexDigit(c))))
            {
                MessageBox.Show("The encryption key must be 32 bytes: 64 hex characters (0-9, A-F).", "Encryption Settings");
                return;
            }

            var securityParams = new ReaderController.SetSecurityParams();
            securityParams.EncryptionSetting = (byte)(ckbxEnableEncryption.Checked ? 1 : 0);
            // Disabling sends an empty key.
            securityParams.EncryptionKey = ckbxEnableEncryption.Checked ? key : "";
            securityParams.KeyLength = ReaderController.SetSecurityParams.AESKeyLength.AES_32_BYTE_KEY;
            securityParams.Password = "F0F1F2F3";   // the expansion password, as SetOperatingMode sends it

            foreach (ListViewItem item in lvReaders.Items)
            {
                var controller = (ReaderController)item.Tag;
                bool success = controller.SetSecuritySettings(securityParams, true);
                // "Sent" means only that the call returned true; the real state shows later in the
                // Encryption column.
                item.SubItems[3].Text = success ? "Sent" : "Failed";
            }
            pendingQueries = 3;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (pendingQueries > 0)
            {
                pendingQueries--;
                foreach (ListViewItem item in lvReaders.Items)
                {
                    // The D1 reply reaches the controller through the main window's receiver.
                    ((ReaderController)item.Tag).GatherReaderInfo();
                }
            }
            // The column is repainted on every tick, also when no queries remain, so a late reply
            // still shows.
            ShowEncryptionState();
        }

        private void ckbxEnableEncryption_CheckedChanged(object sender, EventArgs e)
        {
            txtKey.Enabled = ckbxEnableEncryption.Checked;
        }

        private void InitializeComponent()
        {
            this.lvReaders = new ListView();
            this.ckbxEnableEncryption = new CheckBox();
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.btnApply = new Button();
            this.btnClose = new Button();
            this.timerRefresh = new Timer();

            this.lvReaders.View = View.Details;
            this.lvReaders.FullRowSelect = true;
            this.lvReaders.Location = new Point(12, 12);
            this.lvReaders.Size = new Size(460, 150);
            this.lvReaders.Columns.Add("Mac ID", 130);
            this.lvReaders.Columns.Add("IP Address", 110);
            this.lvReaders.Columns.Add("Encryption", 90);
            this.lvReaders.Columns.Add("Status", 90);

            this.ckbxEnableEncryption.Text = "Enable encryption";
            this.ckbxEnableEncryption.Location = new Point(12, 172);
            this.ckbxEnableEncryption.Size = new Size(200, 22);
            this.ckbxEnableEncryption.CheckedChanged += new EventHandler(this.ckbxEnableEncryption_CheckedChanged);

            this.lblKey.Text = "Key (hex):";
            this.lblKey.Location = new Point(12, 202);
            this.lblKey.Size = new Size(70, 20);

            this.txtKey.Location = new Point(85, 200);
            this.txtKey.Size = new Size(387, 20);
            this.txtKey.MaxLength = 64;
            this.txtKey.Enabled = false;

            this.btnApply.Text = "Apply";
            this.btnApply.Location = new Point(290, 232);
            this.btnApply.Size = new Size(87, 27);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);

            this.btnClose.Text = "Close";
            this.btnClose.Location = new Point(385, 232);
            this.btnClose.Size = new Size(87, 27);
            this.btnClose.DialogResult = DialogResult.Cancel;

            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new EventHandler(this.timerRefresh_Tick);
            this.timerRefresh.Start();

            this.ClientSize = new Size(484, 271);
            this.Controls.AddRange(new Control[] { this.lvReaders, this.ckbxEnableEncryption, this.lblKey, this.txtKey, this.btnApply, this.btnClose });
            this.CancelButton = this.btnClose;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Encryption Settings";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerRefresh.Stop();
            base.OnFormClosed(e);
        }
    }
}
