namespace Commissioning_Tool
{
    partial class ConnectionTestForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Label lblDnsTest;
        private System.Windows.Forms.Label lblTextStatus;
        private System.Windows.Forms.Label lblNsLookup;
        private System.Windows.Forms.Label lblHostConnectivity;
        private System.Windows.Forms.Label lblMockConnection;
        private System.Windows.Forms.CheckBox cbDefaultSetup;
        private System.Windows.Forms.Label lblCustomDns;
        private System.Windows.Forms.Label lblHostAddress;
        private System.Windows.Forms.Label lblHostPort;
        private System.Windows.Forms.TextBox tbDnsAddress;
        private System.Windows.Forms.TextBox tbHostPort;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTestresults;
        private System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.Label lblCurrentStatus;
        private System.Windows.Forms.Button btnMockConnResult;
        private System.Windows.Forms.Button btnHostResult;
        private System.Windows.Forms.Button btnNSResult;
        private System.Windows.Forms.Button btnDnsResult;
        private System.Windows.Forms.Label lblStepData;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.TextBox tbHostAddress;
        private System.Windows.Forms.PrintDialog printDialog1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionTestForm));
            this.btnStartTest = new System.Windows.Forms.Button();
            this.lblDnsTest = new System.Windows.Forms.Label();
            this.lblTextStatus = new System.Windows.Forms.Label();
            this.lblNsLookup = new System.Windows.Forms.Label();
            this.lblHostConnectivity = new System.Windows.Forms.Label();
            this.lblMockConnection = new System.Windows.Forms.Label();
            this.cbDefaultSetup = new System.Windows.Forms.CheckBox();
            this.lblCustomDns = new System.Windows.Forms.Label();
            this.lblHostAddress = new System.Windows.Forms.Label();
            this.lblHostPort = new System.Windows.Forms.Label();
            this.tbDnsAddress = new System.Windows.Forms.TextBox();
            this.tbHostPort = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStepData = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblCurrentStatus = new System.Windows.Forms.Label();
            this.btnMockConnResult = new System.Windows.Forms.Button();
            this.btnHostResult = new System.Windows.Forms.Button();
            this.btnNSResult = new System.Windows.Forms.Button();
            this.btnDnsResult = new System.Windows.Forms.Button();
            this.lblTestresults = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblParameters = new System.Windows.Forms.Label();
            this.tbHostAddress = new System.Windows.Forms.TextBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartTest
            // 
            this.btnStartTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnStartTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartTest.ForeColor = System.Drawing.Color.White;
            this.btnStartTest.Location = new System.Drawing.Point(18, 16);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(107, 35);
            this.btnStartTest.TabIndex = 0;
            this.btnStartTest.Text = "Start";
            this.btnStartTest.UseVisualStyleBackColor = false;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // lblDnsTest
            // 
            this.lblDnsTest.AutoSize = true;
            this.lblDnsTest.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDnsTest.Location = new System.Drawing.Point(27, 109);
            this.lblDnsTest.Name = "lblDnsTest";
            this.lblDnsTest.Size = new System.Drawing.Size(249, 19);
            this.lblDnsTest.TabIndex = 1;
            this.lblDnsTest.Text = "DNS Connectivity........";
            // 
            // lblTextStatus
            // 
            this.lblTextStatus.AutoSize = true;
            this.lblTextStatus.Location = new System.Drawing.Point(27, 43);
            this.lblTextStatus.Name = "lblTextStatus";
            this.lblTextStatus.Size = new System.Drawing.Size(60, 20);
            this.lblTextStatus.TabIndex = 3;
            this.lblTextStatus.Text = "Status:";
            // 
            // lblNsLookup
            // 
            this.lblNsLookup.AutoSize = true;
            this.lblNsLookup.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNsLookup.Location = new System.Drawing.Point(27, 150);
            this.lblNsLookup.Name = "lblNsLookup";
            this.lblNsLookup.Size = new System.Drawing.Size(249, 19);
            this.lblNsLookup.TabIndex = 4;
            this.lblNsLookup.Text = "NS Lookup...............";
            // 
            // lblHostConnectivity
            // 
            this.lblHostConnectivity.AutoSize = true;
            this.lblHostConnectivity.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHostConnectivity.Location = new System.Drawing.Point(27, 191);
            this.lblHostConnectivity.Name = "lblHostConnectivity";
            this.lblHostConnectivity.Size = new System.Drawing.Size(249, 19);
            this.lblHostConnectivity.TabIndex = 5;
            this.lblHostConnectivity.Text = "Host Connectivity.......";
            // 
            // lblMockConnection
            // 
            this.lblMockConnection.AutoSize = true;
            this.lblMockConnection.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMockConnection.Location = new System.Drawing.Point(27, 232);
            this.lblMockConnection.Name = "lblMockConnection";
            this.lblMockConnection.Size = new System.Drawing.Size(249, 19);
            this.lblMockConnection.TabIndex = 6;
            this.lblMockConnection.Text = "Mock Connection Test....";
            // 
            // cbDefaultSetup
            // 
            this.cbDefaultSetup.AutoSize = true;
            this.cbDefaultSetup.Checked = true;
            this.cbDefaultSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDefaultSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultSetup.Location = new System.Drawing.Point(15, 42);
            this.cbDefaultSetup.Name = "cbDefaultSetup";
            this.cbDefaultSetup.Size = new System.Drawing.Size(241, 24);
            this.cbDefaultSetup.TabIndex = 7;
            this.cbDefaultSetup.Text = "Use Default Test Parameters";
            this.cbDefaultSetup.UseVisualStyleBackColor = true;
            this.cbDefaultSetup.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblCustomDns
            // 
            this.lblCustomDns.AutoSize = true;
            this.lblCustomDns.Enabled = false;
            this.lblCustomDns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomDns.Location = new System.Drawing.Point(50, 126);
            this.lblCustomDns.Name = "lblCustomDns";
            this.lblCustomDns.Size = new System.Drawing.Size(47, 20);
            this.lblCustomDns.TabIndex = 8;
            this.lblCustomDns.Text = "DNS:";
            // 
            // lblHostAddress
            // 
            this.lblHostAddress.AutoSize = true;
            this.lblHostAddress.Enabled = false;
            this.lblHostAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHostAddress.Location = new System.Drawing.Point(13, 92);
            this.lblHostAddress.Name = "lblHostAddress";
            this.lblHostAddress.Size = new System.Drawing.Size(84, 20);
            this.lblHostAddress.TabIndex = 9;
            this.lblHostAddress.Text = "Host URL:";
            // 
            // lblHostPort
            // 
            this.lblHostPort.AutoSize = true;
            this.lblHostPort.Enabled = false;
            this.lblHostPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHostPort.Location = new System.Drawing.Point(17, 158);
            this.lblHostPort.Name = "lblHostPort";
            this.lblHostPort.Size = new System.Drawing.Size(80, 20);
            this.lblHostPort.TabIndex = 10;
            this.lblHostPort.Text = "Host Port:";
            // 
            // tbDnsAddress
            // 
            this.tbDnsAddress.Enabled = false;
            this.tbDnsAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDnsAddress.Location = new System.Drawing.Point(103, 123);
            this.tbDnsAddress.Name = "tbDnsAddress";
            this.tbDnsAddress.Size = new System.Drawing.Size(138, 26);
            this.tbDnsAddress.TabIndex = 11;
            this.tbDnsAddress.Text = "8.8.4.4";
            this.tbDnsAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDnsAddress_KeyPress);
            // 
            // tbHostPort
            // 
            this.tbHostPort.Enabled = false;
            this.tbHostPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHostPort.Location = new System.Drawing.Point(103, 155);
            this.tbHostPort.Name = "tbHostPort";
            this.tbHostPort.Size = new System.Drawing.Size(138, 26);
            this.tbHostPort.TabIndex = 12;
            this.tbHostPort.Text = "55533";
            this.tbHostPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHostPort_KeyPress);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.LightGray;
            this.btnExport.Enabled = false;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(18, 579);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(107, 35);
            this.btnExport.TabIndex = 14;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.LightGray;
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(345, 579);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(107, 35);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblStepData);
            this.panel1.Controls.Add(this.lblStep);
            this.panel1.Controls.Add(this.lblCurrentStatus);
            this.panel1.Controls.Add(this.btnMockConnResult);
            this.panel1.Controls.Add(this.btnHostResult);
            this.panel1.Controls.Add(this.btnNSResult);
            this.panel1.Controls.Add(this.btnDnsResult);
            this.panel1.Controls.Add(this.lblTestresults);
            this.panel1.Controls.Add(this.lblDnsTest);
            this.panel1.Controls.Add(this.lblTextStatus);
            this.panel1.Controls.Add(this.lblNsLookup);
            this.panel1.Controls.Add(this.lblHostConnectivity);
            this.panel1.Controls.Add(this.lblMockConnection);
            this.panel1.Location = new System.Drawing.Point(18, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 283);
            this.panel1.TabIndex = 16;
            // 
            // lblStepData
            // 
            this.lblStepData.AutoSize = true;
            this.lblStepData.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepData.Location = new System.Drawing.Point(89, 73);
            this.lblStepData.Name = "lblStepData";
            this.lblStepData.Size = new System.Drawing.Size(89, 19);
            this.lblStepData.TabIndex = 25;
            this.lblStepData.Text = "Untested";
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(40, 71);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(47, 20);
            this.lblStep.TabIndex = 24;
            this.lblStep.Text = "Step:";
            // 
            // lblCurrentStatus
            // 
            this.lblCurrentStatus.AutoSize = true;
            this.lblCurrentStatus.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentStatus.Location = new System.Drawing.Point(89, 43);
            this.lblCurrentStatus.Name = "lblCurrentStatus";
            this.lblCurrentStatus.Size = new System.Drawing.Size(89, 19);
            this.lblCurrentStatus.TabIndex = 23;
            this.lblCurrentStatus.Text = "Untested";
            // 
            // btnMockConnResult
            // 
            this.btnMockConnResult.Enabled = false;
            this.btnMockConnResult.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMockConnResult.Location = new System.Drawing.Point(302, 227);
            this.btnMockConnResult.Name = "btnMockConnResult";
            this.btnMockConnResult.Size = new System.Drawing.Size(116, 35);
            this.btnMockConnResult.TabIndex = 22;
            this.btnMockConnResult.Text = "N/A";
            this.btnMockConnResult.UseVisualStyleBackColor = true;
            this.btnMockConnResult.Click += new System.EventHandler(this.btnMockConnResult_Click);
            // 
            // btnHostResult
            // 
            this.btnHostResult.Enabled = false;
            this.btnHostResult.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHostResult.Location = new System.Drawing.Point(302, 186);
            this.btnHostResult.Name = "btnHostResult";
            this.btnHostResult.Size = new System.Drawing.Size(116, 35);
            this.btnHostResult.TabIndex = 21;
            this.btnHostResult.Text = "N/A";
            this.btnHostResult.UseVisualStyleBackColor = true;
            this.btnHostResult.Click += new System.EventHandler(this.btnHostResult_Click);
            // 
            // btnNSResult
            // 
            this.btnNSResult.Enabled = false;
            this.btnNSResult.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNSResult.Location = new System.Drawing.Point(302, 145);
            this.btnNSResult.Name = "btnNSResult";
            this.btnNSResult.Size = new System.Drawing.Size(116, 35);
            this.btnNSResult.TabIndex = 20;
            this.btnNSResult.Text = "N/A";
            this.btnNSResult.UseVisualStyleBackColor = true;
            this.btnNSResult.Click += new System.EventHandler(this.btnNSResult_Click);
            // 
            // btnDnsResult
            // 
            this.btnDnsResult.Enabled = false;
            this.btnDnsResult.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDnsResult.Location = new System.Drawing.Point(302, 104);
            this.btnDnsResult.Name = "btnDnsResult";
            this.btnDnsResult.Size = new System.Drawing.Size(116, 35);
            this.btnDnsResult.TabIndex = 19;
            this.btnDnsResult.Text = "N/A";
            this.btnDnsResult.UseVisualStyleBackColor = true;
            this.btnDnsResult.Click += new System.EventHandler(this.btnDnsResult_Click);
            // 
            // lblTestresults
            // 
            this.lblTestresults.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblTestresults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestresults.ForeColor = System.Drawing.Color.White;
            this.lblTestresults.Location = new System.Drawing.Point(0, 0);
            this.lblTestresults.Name = "lblTestresults";
            this.lblTestresults.Size = new System.Drawing.Size(433, 30);
            this.lblTestresults.TabIndex = 18;
            this.lblTestresults.Text = "Test Results";
            this.lblTestresults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tbHostAddress);
            this.panel2.Controls.Add(this.lblParameters);
            this.panel2.Controls.Add(this.cbDefaultSetup);
            this.panel2.Controls.Add(this.lblCustomDns);
            this.panel2.Controls.Add(this.lblHostAddress);
            this.panel2.Controls.Add(this.lblHostPort);
            this.panel2.Controls.Add(this.tbDnsAddress);
            this.panel2.Controls.Add(this.tbHostPort);
            this.panel2.Location = new System.Drawing.Point(18, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(434, 210);
            this.panel2.TabIndex = 17;
            // 
            // lblParameters
            // 
            this.lblParameters.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParameters.ForeColor = System.Drawing.Color.White;
            this.lblParameters.Location = new System.Drawing.Point(0, 0);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(433, 30);
            this.lblParameters.TabIndex = 19;
            this.lblParameters.Text = "Test Setup";
            this.lblParameters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbHostAddress
            // 
            this.tbHostAddress.Enabled = false;
            this.tbHostAddress.Location = new System.Drawing.Point(103, 89);
            this.tbHostAddress.Name = "tbHostAddress";
            this.tbHostAddress.Size = new System.Drawing.Size(292, 26);
            this.tbHostAddress.TabIndex = 20;
            this.tbHostAddress.Text = "readerhost.example";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ConnectionTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(467, 628);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnStartTest);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConnectionTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connectivity Test";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
