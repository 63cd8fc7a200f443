/*
 * Builds the firmware update window's help dialog in code, laid out like the main help: a
 * read-only scrolling text box above a Close button that also answers Esc.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Commissioning_Tool
{
    /// <summary>
    /// Help for the firmware update window, opened by its "?" button.
    /// </summary>
    public class UpdateHelpForm : Form
    {
        public UpdateHelpForm()
        {
            var txtHelp = new TextBox();
            txtHelp.Multiline = true;
            txtHelp.ReadOnly = true;
            txtHelp.ScrollBars = ScrollBars.Vertical;
            txtHelp.Dock = DockStyle.Fill;
            txtHelp.TabStop = false;
            // "\r\n" is the line break a multiline TextBox shows; the escaped quotes in step 4
            // appear as plain quotes.
            txtHelp.Text = string.Join("\r\n", new[]
            {
                "Update Firmware",
                "",
                "1. Select the reader model; the readers of that model found by the main window are listed.",
                "2. Check the parts to update and Browse for each update file (S-record text, one record a line).",
                "   On IP Bridges choose the doors whose coprocessor is updated.",
                "3. Check the readers and press Prepare Devices: readers in client mode are switched to server",
                "   mode and restarted, then their versions are read.",
                "4. When a reader shows \"Ready for update\", press Update. The progress column shows the records",
                "   sent; the reader restarts and its new version is read afterwards.",
                "",
                "Readers switched to server mode get their settings back at the end, or when the window closes."
            });
            var btnClose = new Button();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            // Added before the button, the Fill box sits in front and takes only the space above
            // the bottom-docked button.
            this.Controls.Add(txtHelp);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            // No StartPosition is set, so Windows picks the position, unlike the main help, which
            // centres on its parent.
            this.ClientSize = new Size(600, 240);
            this.Text = "Update Firmware Help";
        }
    }
}
