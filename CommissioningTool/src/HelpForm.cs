/*
 * Builds the main window's help dialog in code: a read-only, scrollable text box fills the window
 * above a Close button, which as CancelButton also answers Esc.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Commissioning_Tool
{
    /// <summary>
    /// Help for the main window, opened by its "?" button.
    /// </summary>
    public class HelpForm : Form
    {
        public HelpForm()
        {
            var txtHelp = new TextBox();
            txtHelp.Multiline = true;
            txtHelp.ReadOnly = true;
            txtHelp.ScrollBars = ScrollBars.Vertical;
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.TabStop = false;
            // Lines are joined with "\r\n" because a multiline TextBox breaks lines only on that
            // pair.
            txtHelp.Text = string.Join("\r\n", new[]
            {
                "Configuration Tool",
                "",
                "1. Discover Units finds the readers on the networks of this PC. Add Device By IP asks a reader",
                "   (or a range of addresses) directly, also on another subnet.",
                "2. Check the readers to configure (Select All checks every one). Click a column header to sort;",
                "   double-click a reader to copy its MAC ID.",
                "3. Choose the host URL, or Specify Host IP Address, and press Configure Selected Unit(s).",
                "   The Complete column shows Yes or Failed for each reader.",
                "",
                "Advanced Settings shows the connectivity mode (client/server, port, DNS), the network",
                "addressing (DHCP or static IP, subnet, gateway; Configure Network Only sends these alone) and",
                "the reader info window.",
                "",
                "Connectivity Test checks the DNS server, the host name, the host and a mock reader connection.",
                "Update Firmware and Encryption Settings work on the readers found."
            });
            var btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            // The Fill box is added first, so it stays in front and docking gives it only the
            // space the bottom-docked button leaves. Added the other way round, the button would
            // cover the end of the text.
            this.Controls.Add(txtHelp);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.ClientSize = new Size(600, 300);
            // CenterParent centres the dialog over its owner when it is shown with ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";
        }
    }
}
