/*
 * Shows one reader's settings as text in a small tool window at the top-left corner of the screen.
 * Each Update method replaces the whole text, so calls never pile up: it can be emptied, filled
 * with a full listing from a ReaderController, or set to a message for a reader that cannot be
 * configured. On closing, an owner of type Main is notified before the base handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commissioning_Tool
{
    /// <summary>
    /// Shows the settings of the reader highlighted in the main list, as read with the D0/D1/D3
    /// replies. Closing it unchecks "Show Reader Info" on the owner.
    /// </summary>
    public class ReaderInfoDisplay : Form
    {
        private TextBox txtInfo;

        public ReaderInfoDisplay()
        {
            this.txtInfo = new TextBox();
            this.txtInfo.Multiline = true;
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Dock = DockStyle.Fill;
            // A monospaced font keeps the values, padded after each label to one width, lined up
            // in a column.
            this.txtInfo.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.Controls.Add(this.txtInfo);
            this.ClientSize = new Size(340, 420);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            // With Manual placement, this puts the window at the top-left corner of the screen.
            this.Location = new Point(0, 0);
            this.Text = "Reader Info";
        }

        /// <summary>
        /// Empties the text; this form keeps no reader data of its own.
        /// </summary>
        public void UpdateClearInfo()
        {
            this.txtInfo.Text = "";
        }

        public void UpdateReaderInfo(ReaderController reader)
        {
            // Each value is shown as the controller holds it. A null host name shows empty,
            // trailing '\0' characters are stripped, and any controllerMode other than 1 reads as
            // Server.
            this.txtInfo.Text = String.Join(Environment.NewLine, new[]
            {
                "MAC ID:            " + reader.macAddress,
                "Model:             " + reader.deviceType,
                "Firmware:          " + reader.coldfireFirmwareVersion,
                "IP Address:        " + reader.ipAddress,
                "Static IP:         " + reader.staticIPFallback,
                "Subnet Mask:       " + reader.subNetMask,
                "Gateway:           " + reader.gatewayAddress,
                "DHCP:              " + (reader.dhcpEnabled ? "Enabled" : "Disabled"),
                "Mode:              " + (reader.controllerMode == 1 ? "Client" : "Server"),
                "Server Port:       " + reader.serverPort,
                "Remote Host Name:  " + (reader.remoteHostName ?? "").TrimEnd('\0'),
                "Remote Host IP:    " + reader.remoteHostIP,
                "Remote Host Port:  " + reader.clientPort,
                "DNS Server:        " + reader.dnsIP,
                "Line Mode:         " + reader.lineInterfaceMode,
                "Port Speed:        " + reader.portSpeed,
                "Keep Alive:        " + reader.keepAlive,
                "Keypad:            " + (reader.hasKeypad ? "Yes" : "No") + " (config " + reader.keypadConfig + ")",
                "Packet Timeout:    " + reader.ipPacketTimeout,
                "Reconnect Timeout: " + reader.reconnectTimeout,
                "ARP Cache Timeout: " + reader.arpCacheTimeout,
                "Encryption:        " + (reader.encryptionEnabled ? "Enabled" : "Disabled")
            });
        }

        public void UpdateUnconfigurableReader(bool subnetError)
        {
            // True gives the two-line subnet message; false gives the model message.
            this.txtInfo.Text = subnetError
                ? "This reader is on a subnet this PC cannot reach." + Environment.NewLine + "Add it by IP address or connect the PC to its subnet."
                : "This reader model cannot be configured by this tool.";
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // With no owner, or an owner that is not Main, the call is skipped and only the base
            // handler runs.
            var owner = this.Owner as Main;
            if (owner != null)
            {
                owner.ReaderInfoClosing();
            }
            base.OnFormClosing(e);
        }
    }
}
