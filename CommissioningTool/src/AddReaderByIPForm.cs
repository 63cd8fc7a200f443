/*
 * A dialog collects either one IPv4 address or a start address plus a final last-octet value, then
 * fills the public addList with the dotted addresses before it closes. Text changes in either box,
 * and toggling the range checkbox, run checkEnableAddDevice. That method checks the input, enables
 * or greys out the add button, and refreshes the prefix label shown beside the end box. Pressing
 * Enter on an enabled form, or clicking add, calls GenerateIPList and then Close. Cancel closes
 * without building a list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace Commissioning_Tool
{
    public class AddReaderByIPForm : Form
    {
        /// <summary>
        /// Stays null unless GenerateIPList ran, so after the dialog closes a null value means
        /// nothing was added.
        /// </summary>
        public List<string> addList;
        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStartAddress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddDevice;
        private TextBox txtbxIPAddress;
        private Label lblHeader;
        private CheckBox ckbxScanRange;
        private Label lblEndAddress;
        private TextBox txtbxEndAddress;
        /// <summary>
        /// Number of pixels the buttons move down when the range fields are shown, and back up when
        /// they are hidden.
        /// </summary>
        private int EXPANDED_VIEW_SIZE = 30;
        private Label lblEndIPText;

        public AddReaderByIPForm() 
        {

            addList = null;

            InitializeComponent();

            // The designer places the buttons at the expanded position, so moving them up here
            // gives the collapsed starting layout. checkBox1_CheckedChanged adds or subtracts the
            // same amount on each toggle, so these shifts must stay paired.
            btnCancel.Top -= EXPANDED_VIEW_SIZE;
            btnAddDevice.Top -= EXPANDED_VIEW_SIZE;

        
        }

        /// <summary>
        /// TextChanged handler for both boxes, also called with null arguments after the checkbox
        /// toggles; it ignores its arguments.
        /// </summary>
        private void checkEnableAddDevice(object sender, EventArgs e)
        {
            bool enableAddButton = true;

            //The the IP address given is valid before enabling the add IP button

            if (validateIP(txtbxIPAddress.Text) == false)
            {
                enableAddButton = false;
            }

            if (ckbxScanRange.Checked == true)
            {
                if (enableAddButton == true)
                {
                    //Make sure the Start Address is less than the end address
                    string[] startIPArray = txtbxIPAddress.Text.Split('.');
                    int endValue;
                    if (txtbxEndAddress.Text != ""  && int.TryParse(txtbxEndAddress.Text, out endValue) && Convert.ToInt32(startIPArray[3]) < endValue &&  endValue <= 255)
                    {
              
                    }
                    else
                    {
                        enableAddButton = false;    
                    }

                }
            }

            if (enableAddButton == true)
            {
                //Valid ip address, enable the add IP button
                btnAddDevice.Enabled = true;
                btnAddDevice.BackColor = Color.DodgerBlue;
            }
            else
            {
                btnAddDevice.Enabled = false;
                btnAddDevice.BackColor = Color.LightGray;
            }

            //Update the end IP text based on the address set
            if (ckbxScanRange.Checked == true)
            {
                // The label shows the first three octets typed so far and fills missing or empty
                // ones with XXX. For example, "192.168." splits into three parts with an empty
                // third, giving "192.168.XXX.".
                string[] octet = txtbxIPAddress.Text.Split('.');
                switch (octet.Length)
                {
                    //|=== The User inputted octet contains 3 portions, the text must be separated to the 3rd component ==|
                    case 3:
                    //|=== The User inputted octet contains 4 portions, the User is reconfiguring the portion they are scanning ===|
                    case 4:
                        if (octet[2] == "")
                            lblEndIPText.Text = octet[0] + "." + octet[1] + "." + "XXX" + ".";
                        else
                            lblEndIPText.Text = octet[0] + "." + octet[1] + "." + octet[2] + ".";
                        break;

                    //|=== The User inputted octet contains 2 portions, the text must be separated to the 2nd component ==|
                    case 2:
                        if (octet[1] == "")
                            lblEndIPText.Text = octet[0] + "." + "XXX" + "." + "XXX" + ".";
                        else
                            lblEndIPText.Text = octet[0] + "." + octet[1] + "." + "XXX" + ".";                        
                        break;

                    //|=== The User inputted octet contains 1 portion, the text must be separated to the 1st component ==|
                    case 1:
                        if (octet[0] == "")
                            lblEndIPText.Text = "XXX" + "." + "XXX" + "." + "XXX" + ".";
                        else
                            lblEndIPText.Text = octet[0] + "." + "XXX" + "." + "XXX" + ".";
                        break;

                    //|=== No portions, set the text to its initial state ===|
                    case 0:
                        lblEndIPText.Text = "XXX" + "." + "XXX" + "." + "XXX" + ".";
                        break;

                    //|=== The User inputted an octet > 4 portions, leave the text as it is ===|
                    default:
                        // With more than four parts the label keeps its previous text.
                        break;
                }
            }

        }

        /// <summary>
        /// Returns true only when IPAddress.Parse accepts the text and it contains exactly three
        /// dots. The dot count rejects shortened forms that Parse accepts, such as "10.1". Any
        /// exception from Parse, or the one thrown below, ends up as false through the catch.
        /// </summary>
        private bool validateIP(string ipAddress)
        {
            try
            {
                IPAddress.Parse(ipAddress);
                string[] stringSplit = ipAddress.Split('.');

                if (stringSplit.Length -1 != 3) //The address must have exactly 4 octets
                {
                    throw new System.Exception();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void ChecKeyPressStartAddress(object sender, KeyPressEventArgs e)
        {
            // Enter submits only when the add button is enabled, so the list is never built from
            // input that failed validation.
            if (e.KeyChar == (char)Keys.Return)
            {
                if (btnAddDevice.Enabled == true)
                {
                    GenerateIPList();
                    this.Close();
                }
            }
            //Check that the Keypress value is a number or Period and disable illegal characters
            else if (e.KeyChar < 0x30 || e.KeyChar > 0x39 )
            {
                // Keys outside '0' to '9' are swallowed, except the period and backspace.
                if (e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Same as the start-box handler, except periods are also blocked because this box holds
        /// only the last octet.
        /// </summary>
        private void ChecKeyPressEndAddress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                if (btnAddDevice.Enabled == true)
                {
                    GenerateIPList();
                    this.Close();
                }
            }
            //Check that the Keypress value is a number and disable illegal characters
            else if (e.KeyChar < 0x30 || e.KeyChar > 0x39)
            {
                if (e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            GenerateIPList();
            this.Close();
        }

        /// <summary>
        /// Shows or hides the end-address controls, relabels the start label and shifts it 11
        /// pixels, and moves the buttons. It then re-runs the enable check, because the rule for
        /// the add button differs between the two modes.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbxScanRange.Checked == true)
            {
                txtbxEndAddress.Visible = true;
                lblEndAddress.Visible = true;
                lblEndIPText.Visible = true;
                lblStartAddress.Text = "Start Address:";
                lblStartAddress.Left -= 11;
                btnCancel.Top += EXPANDED_VIEW_SIZE;
                btnAddDevice.Top += EXPANDED_VIEW_SIZE;
            }
            else
            {   
                txtbxEndAddress.Visible = false;
                lblEndAddress.Visible = false;
                lblEndIPText.Visible = false;
                lblStartAddress.Text = "IP Address:";
                lblStartAddress.Left += 11;
                btnCancel.Top -= EXPANDED_VIEW_SIZE;
                btnAddDevice.Top -= EXPANDED_VIEW_SIZE;
            }

            this.checkEnableAddDevice(null, null);
        }

        /// <summary>
        /// Relies on the add button having been enabled. That means the start address has four
        /// parts and, in range mode, the end value is above the start's last octet and at most 255.
        /// The first three parts are copied unchanged and only the last octet counts up.
        /// </summary>
        private void GenerateIPList()
        {
            bool loop = false;

            //Don't need to track the first 3 octets since the IP is only expanding on the 4th octet
            string[] octetsSplit = txtbxIPAddress.Text.Split('.');

            uint fourthOctet = Convert.ToUInt32(octetsSplit[3]);
            
            //Clear the addList if needed, it has to be empty before the first add call
            addList = new List<string>();

            //Add the first entry, then each following one up to the endAddress
            do
	        {
                //Concantenate the string
                string buildAddress = octetsSplit[0] + "." + octetsSplit[1] + "." + octetsSplit[2] + "." + fourthOctet.ToString();
                // Building a fresh list on each call means no earlier entries carry over.
                addList.Add(buildAddress);

                //Check if no range is scanned, the EndAddres field is empty or the fourthOctet equaled it to create the loop bounds
                if (ckbxScanRange.Checked == false || txtbxEndAddress.Text == "" || fourthOctet == Convert.ToUInt32(txtbxEndAddress.Text))
                {
                    loop = true;
                }
                else
                {
                    fourthOctet++;  //Increments the last octet of the IP address to make the IP list
                }
            }while(loop == false);

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose;
            // base.Dispose then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddReaderByIPForm));
            this.lblStartAddress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.txtbxIPAddress = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.ckbxScanRange = new System.Windows.Forms.CheckBox();
            this.lblEndAddress = new System.Windows.Forms.Label();
            this.txtbxEndAddress = new System.Windows.Forms.TextBox();
            this.lblEndIPText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStartAddress
            // 
            this.lblStartAddress.AutoSize = true;
            this.lblStartAddress.Location = new System.Drawing.Point(23, 60);
            this.lblStartAddress.Name = "lblStartAddress";
            this.lblStartAddress.Size = new System.Drawing.Size(91, 20);
            this.lblStartAddress.TabIndex = 0;
            this.lblStartAddress.Text = "IP Address:";
            this.lblStartAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(31, 147);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(135, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.BackColor = System.Drawing.Color.LightGray;
            this.btnAddDevice.Enabled = false;
            this.btnAddDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDevice.ForeColor = System.Drawing.Color.White;
            this.btnAddDevice.Location = new System.Drawing.Point(189, 147);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(126, 40);
            this.btnAddDevice.TabIndex = 5;
            this.btnAddDevice.Text = "Add Device";
            this.btnAddDevice.UseVisualStyleBackColor = false;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // txtbxIPAddress
            // 
            this.txtbxIPAddress.Location = new System.Drawing.Point(120, 57);
            this.txtbxIPAddress.Name = "txtbxIPAddress";
            this.txtbxIPAddress.Size = new System.Drawing.Size(195, 26);
            this.txtbxIPAddress.TabIndex = 2;
            this.txtbxIPAddress.TextChanged += new System.EventHandler(this.checkEnableAddDevice);
            this.txtbxIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChecKeyPressStartAddress);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(94, 36);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(0, 29);
            this.lblHeader.TabIndex = 4;
            // 
            // ckbxScanRange
            // 
            this.ckbxScanRange.AutoSize = true;
            this.ckbxScanRange.Location = new System.Drawing.Point(23, 8);
            this.ckbxScanRange.Name = "ckbxScanRange";
            this.ckbxScanRange.Size = new System.Drawing.Size(143, 24);
            this.ckbxScanRange.TabIndex = 1;
            this.ckbxScanRange.Text = "Scan IP Range";
            this.ckbxScanRange.UseVisualStyleBackColor = true;
            this.ckbxScanRange.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblEndAddress
            // 
            this.lblEndAddress.AutoSize = true;
            this.lblEndAddress.Location = new System.Drawing.Point(9, 101);
            this.lblEndAddress.Name = "lblEndAddress";
            this.lblEndAddress.Size = new System.Drawing.Size(105, 20);
            this.lblEndAddress.TabIndex = 7;
            this.lblEndAddress.Text = "End Address:";
            this.lblEndAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblEndAddress.Visible = false;
            // 
            // txtbxEndAddress
            // 
            this.txtbxEndAddress.Location = new System.Drawing.Point(248, 98);
            this.txtbxEndAddress.Name = "txtbxEndAddress";
            this.txtbxEndAddress.Size = new System.Drawing.Size(67, 26);
            this.txtbxEndAddress.TabIndex = 3;
            this.txtbxEndAddress.Visible = false;
            this.txtbxEndAddress.TextChanged += new System.EventHandler(this.checkEnableAddDevice);
            this.txtbxEndAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChecKeyPressEndAddress);
            // 
            // lblEndIPText
            // 
            this.lblEndIPText.Location = new System.Drawing.Point(130, 103);
            this.lblEndIPText.Name = "lblEndIPText";
            this.lblEndIPText.Size = new System.Drawing.Size(122, 23);
            this.lblEndIPText.TabIndex = 8;
            this.lblEndIPText.Text = "XXX.XXX.XXX.";
            this.lblEndIPText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblEndIPText.Visible = false;
            // 
            // AddReaderByIPForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(343, 210);
            this.Controls.Add(this.lblEndIPText);
            this.Controls.Add(this.txtbxEndAddress);
            this.Controls.Add(this.lblEndAddress);
            this.Controls.Add(this.ckbxScanRange);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtbxIPAddress);
            this.Controls.Add(this.btnAddDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStartAddress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddReaderByIPForm";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Device By IP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
