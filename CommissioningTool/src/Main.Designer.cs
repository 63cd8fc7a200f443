using System.Windows.Forms;

namespace Commissioning_Tool
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button btnDiscover;
        private TextBox txtPort;
        private Label lblPort;
        private Label lblType;
        private Button btnTest;
        private GroupBox gbxReaderComm;
        private ToolTip toolTip1;
        private TextBox txtGateway;
        private TextBox txtSubnet;
        private TextBox txtIPAddress;
        private Label lblGateway;
        private Label lblSubnet;
        private Label lblIPAddress;
        private Button btnInitialize;
        private Button btnClose;
        private ImageList imageListIcons;
        private PictureBox picDiscover;
        private PictureBox picReaderComm;
        private TextBox txtHostIPAddress;
        private System.Windows.Forms.Timer timer1;
        private Label lblNetworkAddr;
        private Panel pnlAddress;
        private Panel pnlDiscover;
        private Label lblDiscover;
        private Panel pnlCloudEndPoint;
        private Label lblEndPoint;
        private ListView lvDiscoverList;
        private ImageList imageList2;
        private ComboBox cbxHostUrl;
        private RadioButton rbtnDHCP;
        private RadioButton rbtnStatic;
        private CheckBox ckbxNetworkAddressing;
        private CheckBox ckbxMode;
        private Panel pnlMode;
        private RadioButton rbtnServer;
        private RadioButton rbtnClient;
        private Label lblMode;
        private Button btnOpMode;
        private Label lblWebsite;
        private PictureBox pictureBox1;
        
        private TextBox txtDNS;
        private Label lblDNS;
        private CheckBox ckbxSpecifyIPAddress;
        private Label lblWarning;
        private CheckBox ckbxShowReaderInfo;
        private Button btnSetNetworking;
        private Button buttonHelp;
        private Button btnFirmwareUpdate;
        private Button btnEncryption;
        private CheckBox ckbxSelectAll;
        private Button btnAddReader;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btnDiscover = new System.Windows.Forms.Button();
            this.txtHostIPAddress = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.gbxReaderComm = new System.Windows.Forms.GroupBox();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblGateway = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbxHostUrl = new System.Windows.Forms.ComboBox();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.btnOpMode = new System.Windows.Forms.Button();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.txtDNS = new System.Windows.Forms.TextBox();
            this.lvDiscoverList = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.picDiscover = new System.Windows.Forms.PictureBox();
            this.picReaderComm = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblNetworkAddr = new System.Windows.Forms.Label();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.btnSetNetworking = new System.Windows.Forms.Button();
            this.rbtnStatic = new System.Windows.Forms.RadioButton();
            this.rbtnDHCP = new System.Windows.Forms.RadioButton();
            this.pnlDiscover = new System.Windows.Forms.Panel();
            this.lblDiscover = new System.Windows.Forms.Label();
            this.pnlCloudEndPoint = new System.Windows.Forms.Panel();
            this.lblDNS = new System.Windows.Forms.Label();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.ckbxSpecifyIPAddress = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.ckbxNetworkAddressing = new System.Windows.Forms.CheckBox();
            this.ckbxMode = new System.Windows.Forms.CheckBox();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.rbtnServer = new System.Windows.Forms.RadioButton();
            this.rbtnClient = new System.Windows.Forms.RadioButton();
            this.lblMode = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.ckbxShowReaderInfo = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.btnFirmwareUpdate = new System.Windows.Forms.Button();
            this.btnEncryption = new System.Windows.Forms.Button();
            this.ckbxSelectAll = new System.Windows.Forms.CheckBox();
            this.btnAddReader = new System.Windows.Forms.Button();
            this.gbxReaderComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiscover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReaderComm)).BeginInit();
            this.pnlAddress.SuspendLayout();
            this.pnlDiscover.SuspendLayout();
            this.pnlCloudEndPoint.SuspendLayout();
            this.pnlMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDiscover
            // 
            this.btnDiscover.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnDiscover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDiscover.ForeColor = System.Drawing.Color.White;
            this.btnDiscover.Location = new System.Drawing.Point(438, 27);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new System.Drawing.Size(165, 23);
            this.btnDiscover.TabIndex = 0;
            this.btnDiscover.Text = "Discover Units";
            this.toolTip1.SetToolTip(this.btnDiscover, "Find MELRAVIA devices on your network");
            this.btnDiscover.UseVisualStyleBackColor = false;
            this.btnDiscover.Click += new System.EventHandler(this.btnDiscover_Click);
            // 
            // txtHostIPAddress
            // 
            this.txtHostIPAddress.Location = new System.Drawing.Point(108, 63);
            this.txtHostIPAddress.Name = "txtHostIPAddress";
            this.txtHostIPAddress.Size = new System.Drawing.Size(195, 26);
            this.txtHostIPAddress.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtHostIPAddress, "IP Address of Pure Access");
            this.txtHostIPAddress.Visible = false;
            this.txtHostIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(108, 117);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(106, 26);
            this.txtPort.TabIndex = 4;
            this.txtPort.Text = "55533";
            this.toolTip1.SetToolTip(this.txtPort, "Hosted Site Connection Port");
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(36, 120);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(71, 13);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(36, 66);
            this.lblType.MinimumSize = new System.Drawing.Size(15, 0);
            this.lblType.Name = "lblType";
            this.lblType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblType.Size = new System.Drawing.Size(72, 13);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "URL:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTest.ForeColor = System.Drawing.Color.White;
            this.btnTest.Location = new System.Drawing.Point(438, 85);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(165, 23);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Connectivity Test";
            this.toolTip1.SetToolTip(this.btnTest, "Test Connection with Software Platform");
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // gbxReaderComm
            // 
            this.gbxReaderComm.Controls.Add(this.txtGateway);
            this.gbxReaderComm.Controls.Add(this.txtSubnet);
            this.gbxReaderComm.Controls.Add(this.txtIPAddress);
            this.gbxReaderComm.Controls.Add(this.lblSubnet);
            this.gbxReaderComm.Controls.Add(this.lblIPAddress);
            this.gbxReaderComm.Controls.Add(this.lblGateway);
            this.gbxReaderComm.Enabled = false;
            this.gbxReaderComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxReaderComm.Location = new System.Drawing.Point(106, 28);
            this.gbxReaderComm.Name = "gbxReaderComm";
            this.gbxReaderComm.Size = new System.Drawing.Size(262, 111);
            this.gbxReaderComm.TabIndex = 6;
            this.gbxReaderComm.TabStop = false;
            this.gbxReaderComm.Text = "Reader Communication Settings";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(80, 79);
            this.txtGateway.MaxLength = 15;
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(106, 26);
            this.txtGateway.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtGateway, "Manually assigned Gateway");
            this.txtGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
            // 
            // txtSubnet
            // 
            this.txtSubnet.Location = new System.Drawing.Point(80, 51);
            this.txtSubnet.MaxLength = 15;
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(106, 26);
            this.txtSubnet.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtSubnet, "Manually assigned Subnet");
            this.txtSubnet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubnet_KeyPress);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(80, 23);
            this.txtIPAddress.MaxLength = 100;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(106, 26);
            this.txtIPAddress.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtIPAddress, "Static IP Address manually assigned to Reader");
            this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
            // 
            // lblSubnet
            // 
            this.lblSubnet.Location = new System.Drawing.Point(7, 54);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Size = new System.Drawing.Size(72, 13);
            this.lblSubnet.TabIndex = 1;
            this.lblSubnet.Text = "Subnet:";
            this.lblSubnet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(7, 26);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(107, 20);
            this.lblIPAddress.TabIndex = 0;
            this.lblIPAddress.Text = "IP Address:";
            this.lblIPAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGateway
            // 
            this.lblGateway.Location = new System.Drawing.Point(7, 82);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(72, 13);
            this.lblGateway.TabIndex = 2;
            this.lblGateway.Text = "Gateway:";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbxHostUrl
            // 
            this.cbxHostUrl.BackColor = System.Drawing.SystemColors.Control;
            this.cbxHostUrl.Location = new System.Drawing.Point(108, 63);
            this.cbxHostUrl.Name = "cbxHostUrl";
            this.cbxHostUrl.Size = new System.Drawing.Size(195, 28);
            this.cbxHostUrl.TabIndex = 7;
            this.toolTip1.SetToolTip(this.cbxHostUrl, "Select or enter in URL of Hosted Site");
            this.cbxHostUrl.SelectedIndexChanged += new System.EventHandler(this.cbxHostUrl_SelectedIndexChanged);
            // 
            // btnInitialize
            // 
            this.btnInitialize.BackColor = System.Drawing.Color.LightGray;
            this.btnInitialize.Enabled = false;
            this.btnInitialize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInitialize.ForeColor = System.Drawing.Color.White;
            this.btnInitialize.Location = new System.Drawing.Point(438, 56);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(165, 23);
            this.btnInitialize.TabIndex = 7;
            this.btnInitialize.Text = "Configure Selected Unit(s)";
            this.toolTip1.SetToolTip(this.btnInitialize, "Point unit to the host location(cloud or on-premise)");
            this.btnInitialize.UseVisualStyleBackColor = false;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // btnOpMode
            // 
            this.btnOpMode.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOpMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpMode.ForeColor = System.Drawing.Color.White;
            this.btnOpMode.Location = new System.Drawing.Point(12, 761);
            this.btnOpMode.Name = "btnOpMode";
            this.btnOpMode.Size = new System.Drawing.Size(165, 23);
            this.btnOpMode.TabIndex = 20;
            this.btnOpMode.Text = "Advanced Settings";
            this.toolTip1.SetToolTip(this.btnOpMode, "Settings for advanced connectivity");
            this.btnOpMode.UseVisualStyleBackColor = false;
            this.btnOpMode.Click += new System.EventHandler(this.btnOpMode_Click);
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.BackColor = System.Drawing.SystemColors.Window;
            this.lblWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebsite.ForeColor = System.Drawing.Color.Blue;
            this.lblWebsite.Location = new System.Drawing.Point(231, 9);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Size = new System.Drawing.Size(134, 20);
            this.lblWebsite.TabIndex = 21;
            this.lblWebsite.Text = "www.melravia.example";
            this.toolTip1.SetToolTip(this.lblWebsite, "Click for Melravia Website");
            this.lblWebsite.Click += new System.EventHandler(this.lblWebsite_Click);
            // 
            // txtDNS
            // 
            this.txtDNS.Location = new System.Drawing.Point(108, 91);
            this.txtDNS.MaxLength = 15;
            this.txtDNS.Name = "txtDNS";
            this.txtDNS.Size = new System.Drawing.Size(106, 26);
            this.txtDNS.TabIndex = 9;
            this.txtDNS.Text = "8.8.4.4";
            this.toolTip1.SetToolTip(this.txtDNS, "Manually assigned DNS");
            this.txtDNS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
            // 
            // lvDiscoverList
            // 
            this.lvDiscoverList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDiscoverList.CheckBoxes = true;
            this.lvDiscoverList.FullRowSelect = true;
            this.lvDiscoverList.GridLines = true;
            this.lvDiscoverList.HideSelection = false;
            this.lvDiscoverList.Location = new System.Drawing.Point(-1, 28);
            this.lvDiscoverList.Name = "lvDiscoverList";
            this.lvDiscoverList.ShowItemToolTips = true;
            this.lvDiscoverList.Size = new System.Drawing.Size(396, 207);
            this.lvDiscoverList.TabIndex = 3;
            this.toolTip1.SetToolTip(this.lvDiscoverList, "component tool tip");
            this.lvDiscoverList.UseCompatibleStateImageBehavior = false;
            this.lvDiscoverList.View = System.Windows.Forms.View.Details;
            this.lvDiscoverList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvDiscoverList_ColumnClick);
            this.lvDiscoverList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvDiscoverList_ColumnWidthChanged);
            this.lvDiscoverList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvDiscoverList_ColumnWidthChanging);
            this.lvDiscoverList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDiscoverList_CheckedChanged);
            this.lvDiscoverList.SelectedIndexChanged += new System.EventHandler(this.lvDiscoverList_SelectedIndexChanged);
            this.lvDiscoverList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDiscoverList_MouseDoubleClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(438, 278);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(165, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "glyphicons-193-circle-Red.png");
            this.imageListIcons.Images.SetKeyName(1, "glyphicons-194-Green.png");
            this.imageListIcons.Images.SetKeyName(2, "glyphicons-197-circle-exclamation-mark@3x-Yellow.png");
            // 
            // picDiscover
            // 
            this.picDiscover.Location = new System.Drawing.Point(616, 27);
            this.picDiscover.Name = "picDiscover";
            this.picDiscover.Size = new System.Drawing.Size(23, 23);
            this.picDiscover.TabIndex = 9;
            this.picDiscover.TabStop = false;
            // 
            // picReaderComm
            // 
            this.picReaderComm.Location = new System.Drawing.Point(616, 56);
            this.picReaderComm.Name = "picReaderComm";
            this.picReaderComm.Size = new System.Drawing.Size(23, 23);
            this.picReaderComm.TabIndex = 11;
            this.picReaderComm.TabStop = false;
            // 
            // lblNetworkAddr
            // 
            this.lblNetworkAddr.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblNetworkAddr.ForeColor = System.Drawing.Color.White;
            this.lblNetworkAddr.Location = new System.Drawing.Point(0, 0);
            this.lblNetworkAddr.Name = "lblNetworkAddr";
            this.lblNetworkAddr.Size = new System.Drawing.Size(400, 26);
            this.lblNetworkAddr.TabIndex = 13;
            this.lblNetworkAddr.Text = "Set Network Addressing";
            this.lblNetworkAddr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAddress
            // 
            this.pnlAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAddress.Controls.Add(this.btnSetNetworking);
            this.pnlAddress.Controls.Add(this.rbtnStatic);
            this.pnlAddress.Controls.Add(this.rbtnDHCP);
            this.pnlAddress.Controls.Add(this.gbxReaderComm);
            this.pnlAddress.Controls.Add(this.lblNetworkAddr);
            this.pnlAddress.Location = new System.Drawing.Point(12, 608);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(400, 147);
            this.pnlAddress.TabIndex = 14;
            this.pnlAddress.Visible = false;
            // 
            // btnSetNetworking
            // 
            this.btnSetNetworking.BackColor = System.Drawing.Color.LightGray;
            this.btnSetNetworking.ForeColor = System.Drawing.Color.White;
            this.btnSetNetworking.Location = new System.Drawing.Point(25, 85);
            this.btnSetNetworking.Name = "btnSetNetworking";
            this.btnSetNetworking.Size = new System.Drawing.Size(75, 38);
            this.btnSetNetworking.TabIndex = 17;
            this.btnSetNetworking.Text = "Configure Network Only";
            this.btnSetNetworking.UseVisualStyleBackColor = false;
            this.btnSetNetworking.Click += new System.EventHandler(this.btnSetNetworking_Click);
            // 
            // rbtnStatic
            // 
            this.rbtnStatic.AutoSize = true;
            this.rbtnStatic.Location = new System.Drawing.Point(29, 62);
            this.rbtnStatic.Name = "rbtnStatic";
            this.rbtnStatic.Size = new System.Drawing.Size(106, 24);
            this.rbtnStatic.TabIndex = 16;
            this.rbtnStatic.Text = "Static IP";
            this.rbtnStatic.UseVisualStyleBackColor = true;
            this.rbtnStatic.CheckedChanged += new System.EventHandler(this.rbtnStatic_CheckedChanged);
            // 
            // rbtnDHCP
            // 
            this.rbtnDHCP.AutoSize = true;
            this.rbtnDHCP.Checked = true;
            this.rbtnDHCP.Location = new System.Drawing.Point(29, 38);
            this.rbtnDHCP.Name = "rbtnDHCP";
            this.rbtnDHCP.Size = new System.Drawing.Size(87, 24);
            this.rbtnDHCP.TabIndex = 15;
            this.rbtnDHCP.TabStop = true;
            this.rbtnDHCP.Text = "DHCP";
            this.rbtnDHCP.UseVisualStyleBackColor = true;
            // 
            // pnlDiscover
            // 
            this.pnlDiscover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDiscover.Controls.Add(this.lblDiscover);
            this.pnlDiscover.Controls.Add(this.lvDiscoverList);
            this.pnlDiscover.Location = new System.Drawing.Point(12, 27);
            this.pnlDiscover.Name = "pnlDiscover";
            this.pnlDiscover.Size = new System.Drawing.Size(400, 240);
            this.pnlDiscover.TabIndex = 15;
            // 
            // lblDiscover
            // 
            this.lblDiscover.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblDiscover.ForeColor = System.Drawing.Color.White;
            this.lblDiscover.Location = new System.Drawing.Point(0, 0);
            this.lblDiscover.Name = "lblDiscover";
            this.lblDiscover.Size = new System.Drawing.Size(400, 26);
            this.lblDiscover.TabIndex = 2;
            this.lblDiscover.Text = "Discovered Units";
            this.lblDiscover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCloudEndPoint
            // 
            this.pnlCloudEndPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCloudEndPoint.Controls.Add(this.txtDNS);
            this.pnlCloudEndPoint.Controls.Add(this.lblDNS);
            this.pnlCloudEndPoint.Controls.Add(this.cbxHostUrl);
            this.pnlCloudEndPoint.Controls.Add(this.lblEndPoint);
            this.pnlCloudEndPoint.Controls.Add(this.txtPort);
            this.pnlCloudEndPoint.Controls.Add(this.lblType);
            this.pnlCloudEndPoint.Controls.Add(this.lblPort);
            this.pnlCloudEndPoint.Controls.Add(this.txtHostIPAddress);
            this.pnlCloudEndPoint.Controls.Add(this.ckbxSpecifyIPAddress);
            this.pnlCloudEndPoint.Enabled = false;
            this.pnlCloudEndPoint.Location = new System.Drawing.Point(12, 432);
            this.pnlCloudEndPoint.Name = "pnlCloudEndPoint";
            this.pnlCloudEndPoint.Size = new System.Drawing.Size(400, 155);
            this.pnlCloudEndPoint.TabIndex = 16;
            // 
            // lblDNS
            // 
            this.lblDNS.Location = new System.Drawing.Point(36, 94);
            this.lblDNS.Name = "lblDNS";
            this.lblDNS.Size = new System.Drawing.Size(72, 13);
            this.lblDNS.TabIndex = 8;
            this.lblDNS.Text = "DNS:";
            this.lblDNS.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblEndPoint.ForeColor = System.Drawing.Color.White;
            this.lblEndPoint.Location = new System.Drawing.Point(0, 0);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(400, 26);
            this.lblEndPoint.TabIndex = 6;
            this.lblEndPoint.Text = "Host Address";
            this.lblEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbxSpecifyIPAddress
            // 
            this.ckbxSpecifyIPAddress.AutoSize = true;
            this.ckbxSpecifyIPAddress.Location = new System.Drawing.Point(10, 37);
            this.ckbxSpecifyIPAddress.Name = "ckbxSpecifyIPAddress";
            this.ckbxSpecifyIPAddress.Size = new System.Drawing.Size(241, 24);
            this.ckbxSpecifyIPAddress.TabIndex = 10;
            this.ckbxSpecifyIPAddress.Text = "Specify Host IP Address";
            this.ckbxSpecifyIPAddress.UseVisualStyleBackColor = true;
            this.ckbxSpecifyIPAddress.CheckedChanged += new System.EventHandler(this.ckbxSpecifyIPAddress_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "glyphicons-193-circle-Red.png");
            this.imageList2.Images.SetKeyName(1, "glyphicons-194-Green.png");
            // 
            // ckbxNetworkAddressing
            // 
            this.ckbxNetworkAddressing.AutoSize = true;
            this.ckbxNetworkAddressing.Checked = true;
            this.ckbxNetworkAddressing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxNetworkAddressing.Location = new System.Drawing.Point(16, 327);
            this.ckbxNetworkAddressing.Name = "ckbxNetworkAddressing";
            this.ckbxNetworkAddressing.Size = new System.Drawing.Size(272, 24);
            this.ckbxNetworkAddressing.TabIndex = 17;
            this.ckbxNetworkAddressing.Text = "Change Network Addressing";
            this.ckbxNetworkAddressing.UseVisualStyleBackColor = true;
            this.ckbxNetworkAddressing.Visible = false;
            this.ckbxNetworkAddressing.CheckedChanged += new System.EventHandler(this.ckbxNetworkAddressing_CheckedChanged);
            // 
            // ckbxMode
            // 
            this.ckbxMode.AutoSize = true;
            this.ckbxMode.Checked = true;
            this.ckbxMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxMode.Location = new System.Drawing.Point(16, 300);
            this.ckbxMode.Name = "ckbxMode";
            this.ckbxMode.Size = new System.Drawing.Size(338, 24);
            this.ckbxMode.TabIndex = 18;
            this.ckbxMode.Text = "Manually Change Connectivity Mode";
            this.ckbxMode.UseVisualStyleBackColor = true;
            this.ckbxMode.Visible = false;
            this.ckbxMode.CheckedChanged += new System.EventHandler(this.ckbxMode_CheckedChanged);
            // 
            // pnlMode
            // 
            this.pnlMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMode.Controls.Add(this.rbtnServer);
            this.pnlMode.Controls.Add(this.rbtnClient);
            this.pnlMode.Controls.Add(this.lblMode);
            this.pnlMode.Location = new System.Drawing.Point(12, 354);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(400, 60);
            this.pnlMode.TabIndex = 19;
            this.pnlMode.Visible = false;
            // 
            // rbtnServer
            // 
            this.rbtnServer.AutoSize = true;
            this.rbtnServer.Location = new System.Drawing.Point(220, 34);
            this.rbtnServer.Name = "rbtnServer";
            this.rbtnServer.Size = new System.Drawing.Size(140, 24);
            this.rbtnServer.TabIndex = 16;
            this.rbtnServer.TabStop = true;
            this.rbtnServer.Text = "Server Mode";
            this.rbtnServer.UseVisualStyleBackColor = true;
            this.rbtnServer.CheckedChanged += new System.EventHandler(this.rbtnServer_CheckedChanged);
            // 
            // rbtnClient
            // 
            this.rbtnClient.AutoSize = true;
            this.rbtnClient.Checked = true;
            this.rbtnClient.Location = new System.Drawing.Point(57, 35);
            this.rbtnClient.Name = "rbtnClient";
            this.rbtnClient.Size = new System.Drawing.Size(134, 24);
            this.rbtnClient.TabIndex = 15;
            this.rbtnClient.TabStop = true;
            this.rbtnClient.Text = "Client Mode";
            this.rbtnClient.UseVisualStyleBackColor = true;
            this.rbtnClient.CheckedChanged += new System.EventHandler(this.rbtnClient_CheckedChanged);
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(0, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(400, 26);
            this.lblMode.TabIndex = 14;
            this.lblMode.Text = "Set Connectivity Mode";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(117, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(435, 139);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(253, 40);
            this.lblWarning.TabIndex = 24;
            this.lblWarning.Text = "Cannot set Static IP Address\r\nfor multiple Units";
            this.lblWarning.Visible = false;
            // 
            // ckbxShowReaderInfo
            // 
            this.ckbxShowReaderInfo.AutoSize = true;
            this.ckbxShowReaderInfo.Location = new System.Drawing.Point(239, 327);
            this.ckbxShowReaderInfo.Name = "ckbxShowReaderInfo";
            this.ckbxShowReaderInfo.Size = new System.Drawing.Size(183, 24);
            this.ckbxShowReaderInfo.TabIndex = 25;
            this.ckbxShowReaderInfo.Text = "Show Reader Info";
            this.ckbxShowReaderInfo.UseVisualStyleBackColor = true;
            this.ckbxShowReaderInfo.Visible = false;
            this.ckbxShowReaderInfo.CheckedChanged += new System.EventHandler(this.ckbxShowReaderInfo_CheckedChanged);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.BackgroundImage")));
            this.buttonHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Location = new System.Drawing.Point(616, 27);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(23, 23);
            this.buttonHelp.TabIndex = 26;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // btnFirmwareUpdate
            // 
            this.btnFirmwareUpdate.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnFirmwareUpdate.ForeColor = System.Drawing.Color.White;
            this.btnFirmwareUpdate.Location = new System.Drawing.Point(438, 249);
            this.btnFirmwareUpdate.Name = "btnFirmwareUpdate";
            this.btnFirmwareUpdate.Size = new System.Drawing.Size(165, 23);
            this.btnFirmwareUpdate.TabIndex = 27;
            this.btnFirmwareUpdate.Text = "Update Firmware";
            this.btnFirmwareUpdate.UseVisualStyleBackColor = false;
            this.btnFirmwareUpdate.Click += new System.EventHandler(this.btnFirmwareUpdate_Click);
            // 
            // btnEncryption
            // 
            this.btnEncryption.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEncryption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEncryption.ForeColor = System.Drawing.Color.White;
            this.btnEncryption.Location = new System.Drawing.Point(438, 220);
            this.btnEncryption.Name = "btnEncryption";
            this.btnEncryption.Size = new System.Drawing.Size(165, 23);
            this.btnEncryption.TabIndex = 28;
            this.btnEncryption.Text = "Encryption Settings";
            this.btnEncryption.UseVisualStyleBackColor = false;
            this.btnEncryption.Click += new System.EventHandler(this.btnEncryption_Click);
            // 
            // ckbxSelectAll
            // 
            this.ckbxSelectAll.AutoSize = true;
            this.ckbxSelectAll.Location = new System.Drawing.Point(16, 273);
            this.ckbxSelectAll.Name = "ckbxSelectAll";
            this.ckbxSelectAll.Size = new System.Drawing.Size(281, 24);
            this.ckbxSelectAll.TabIndex = 29;
            this.ckbxSelectAll.Text = "Select all discovered devices";
            this.ckbxSelectAll.UseVisualStyleBackColor = true;
            this.ckbxSelectAll.CheckedChanged += new System.EventHandler(this.ckbxSelectAll_CheckedChanged);
            // 
            // btnAddReader
            // 
            this.btnAddReader.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAddReader.ForeColor = System.Drawing.Color.White;
            this.btnAddReader.Location = new System.Drawing.Point(438, 113);
            this.btnAddReader.Name = "btnAddReader";
            this.btnAddReader.Size = new System.Drawing.Size(165, 23);
            this.btnAddReader.TabIndex = 30;
            this.btnAddReader.Text = "Add Device By IP";
            this.btnAddReader.UseVisualStyleBackColor = false;
            this.btnAddReader.Click += new System.EventHandler(this.btnAddReader_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(662, 792);
            this.Controls.Add(this.btnAddReader);
            this.Controls.Add(this.ckbxSelectAll);
            this.Controls.Add(this.btnEncryption);
            this.Controls.Add(this.btnFirmwareUpdate);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ckbxShowReaderInfo);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.btnOpMode);
            this.Controls.Add(this.pnlMode);
            this.Controls.Add(this.ckbxMode);
            this.Controls.Add(this.ckbxNetworkAddressing);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.pnlCloudEndPoint);
            this.Controls.Add(this.pnlDiscover);
            this.Controls.Add(this.picReaderComm);
            this.Controls.Add(this.picDiscover);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnInitialize);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnDiscover);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MELRAVIA Configuration Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.gbxReaderComm.ResumeLayout(false);
            this.gbxReaderComm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiscover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReaderComm)).EndInit();
            this.pnlAddress.ResumeLayout(false);
            this.pnlAddress.PerformLayout();
            this.pnlDiscover.ResumeLayout(false);
            this.pnlCloudEndPoint.ResumeLayout(false);
            this.pnlCloudEndPoint.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
