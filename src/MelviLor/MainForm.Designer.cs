namespace MelviLor
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.openFileDialogFirmware = new System.Windows.Forms.OpenFileDialog();
			this.panelMain = new System.Windows.Forms.Panel();
			this.groupBoxFirmware = new System.Windows.Forms.GroupBox();
			this.buttonUpdateFirmware = new System.Windows.Forms.Button();
			this.textBoxFirmwareFilePath = new System.Windows.Forms.TextBox();
			this.buttonFirmwareFilePath = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.labelLine = new System.Windows.Forms.Label();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxAdminPassword = new System.Windows.Forms.TextBox();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.groupBoxSettings = new System.Windows.Forms.GroupBox();
			this.checkedListBoxAuthMode = new System.Windows.Forms.CheckedListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxAdvancedEnrollment = new System.Windows.Forms.CheckBox();
			this.labelAdvancedEnrollment = new System.Windows.Forms.Label();
			this.checkBoxDuplicateFace = new System.Windows.Forms.CheckBox();
			this.labelDuplicateFace = new System.Windows.Forms.Label();
			this.listViewSlaveDevices = new System.Windows.Forms.ListView();
			this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.buttonSearchSlaveDevice = new System.Windows.Forms.Button();
			this.groupBoxIP = new System.Windows.Forms.GroupBox();
			this.textBoxGateway = new System.Windows.Forms.TextBox();
			this.labelGateway = new System.Windows.Forms.Label();
			this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
			this.labelSubnetMask = new System.Windows.Forms.Label();
			this.textBoxDHCPIP = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxDHCP = new System.Windows.Forms.CheckBox();
			this.labelDHCP = new System.Windows.Forms.Label();
			this.lbLogger = new System.Windows.Forms.ListBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.groupBoxRS485 = new System.Windows.Forms.GroupBox();
			this.comboBoxRS485 = new System.Windows.Forms.ComboBox();
			this.labelRS485 = new System.Windows.Forms.Label();
			this.groupBoxTimeSynchronization = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.checkBoxTimeSynchronization = new System.Windows.Forms.CheckBox();
			this.labelTimeSynchronization = new System.Windows.Forms.Label();
			this.groupBoxTNA = new System.Windows.Forms.GroupBox();
			this.buttonPasteTNA = new System.Windows.Forms.Button();
			this.buttonCopyTNA = new System.Windows.Forms.Button();
			this.checkBoxTNARequired = new System.Windows.Forms.CheckBox();
			this.labelTNARequired = new System.Windows.Forms.Label();
			this.textBoxCode13 = new System.Windows.Forms.TextBox();
			this.textBoxCode3 = new System.Windows.Forms.TextBox();
			this.labelCode14 = new System.Windows.Forms.Label();
			this.textBoxCode4 = new System.Windows.Forms.TextBox();
			this.labelCode13 = new System.Windows.Forms.Label();
			this.labelCode3 = new System.Windows.Forms.Label();
			this.textBoxCode14 = new System.Windows.Forms.TextBox();
			this.labelCode4 = new System.Windows.Forms.Label();
			this.textBoxCode1 = new System.Windows.Forms.TextBox();
			this.labelCode16 = new System.Windows.Forms.Label();
			this.textBoxCode2 = new System.Windows.Forms.TextBox();
			this.labelCode15 = new System.Windows.Forms.Label();
			this.labelCode1 = new System.Windows.Forms.Label();
			this.textBoxCode16 = new System.Windows.Forms.TextBox();
			this.labelCode2 = new System.Windows.Forms.Label();
			this.textBoxCode15 = new System.Windows.Forms.TextBox();
			this.textBoxCode7 = new System.Windows.Forms.TextBox();
			this.labelCode10 = new System.Windows.Forms.Label();
			this.textBoxCode8 = new System.Windows.Forms.TextBox();
			this.labelCode9 = new System.Windows.Forms.Label();
			this.labelCode7 = new System.Windows.Forms.Label();
			this.textBoxCode10 = new System.Windows.Forms.TextBox();
			this.labelCode8 = new System.Windows.Forms.Label();
			this.textBoxCode9 = new System.Windows.Forms.TextBox();
			this.textBoxCode5 = new System.Windows.Forms.TextBox();
			this.labelCode12 = new System.Windows.Forms.Label();
			this.textBoxCode6 = new System.Windows.Forms.TextBox();
			this.labelCode11 = new System.Windows.Forms.Label();
			this.labelCode5 = new System.Windows.Forms.Label();
			this.textBoxCode12 = new System.Windows.Forms.TextBox();
			this.labelCode6 = new System.Windows.Forms.Label();
			this.textBoxCode11 = new System.Windows.Forms.TextBox();
			this.groupBoxDeviceDetails = new System.Windows.Forms.GroupBox();
			this.buttonRebootDevice = new System.Windows.Forms.Button();
			this.buttonSearchDeviceByIP = new System.Windows.Forms.Button();
			this.textBoxDeviceType = new System.Windows.Forms.TextBox();
			this.textBoxDeviceID = new System.Windows.Forms.TextBox();
			this.labelDeviceID = new System.Windows.Forms.Label();
			this.labelDeviceType = new System.Windows.Forms.Label();
			this.textBoxDeviceIP = new System.Windows.Forms.TextBox();
			this.textBoxDevicePort = new System.Windows.Forms.TextBox();
			this.labelDeviceIP = new System.Windows.Forms.Label();
			this.labelDevicePort = new System.Windows.Forms.Label();
			this.listViewDevices = new System.Windows.Forms.ListView();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.buttonSearchInLAN = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.groupBoxFirmware.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
			this.groupBoxSettings.SuspendLayout();
			this.groupBoxIP.SuspendLayout();
			this.groupBoxRS485.SuspendLayout();
			this.groupBoxTimeSynchronization.SuspendLayout();
			this.groupBoxTNA.SuspendLayout();
			this.groupBoxDeviceDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialogFirmware
			// 
			this.openFileDialogFirmware.Filter = "BIN|*.bin";
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.White;
			this.panelMain.Controls.Add(this.groupBoxFirmware);
			this.panelMain.Controls.Add(this.btnClose);
			this.panelMain.Controls.Add(this.labelLine);
			this.panelMain.Controls.Add(this.pictureBoxIcon);
			this.panelMain.Controls.Add(this.labelTitle);
			this.panelMain.Controls.Add(this.textBoxAdminPassword);
			this.panelMain.Controls.Add(this.pictureBoxLogo);
			this.panelMain.Controls.Add(this.groupBoxSettings);
			this.panelMain.Controls.Add(this.listViewSlaveDevices);
			this.panelMain.Controls.Add(this.buttonSearchSlaveDevice);
			this.panelMain.Controls.Add(this.groupBoxIP);
			this.panelMain.Controls.Add(this.lbLogger);
			this.panelMain.Controls.Add(this.buttonSave);
			this.panelMain.Controls.Add(this.groupBoxRS485);
			this.panelMain.Controls.Add(this.groupBoxTimeSynchronization);
			this.panelMain.Controls.Add(this.groupBoxTNA);
			this.panelMain.Controls.Add(this.groupBoxDeviceDetails);
			this.panelMain.Controls.Add(this.listViewDevices);
			this.panelMain.Controls.Add(this.buttonSearchInLAN);
			this.panelMain.Location = new System.Drawing.Point(4, 5);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(1161, 779);
			this.panelMain.TabIndex = 0;
			this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			// 
			// groupBoxFirmware
			// 
			this.groupBoxFirmware.Controls.Add(this.buttonUpdateFirmware);
			this.groupBoxFirmware.Controls.Add(this.textBoxFirmwareFilePath);
			this.groupBoxFirmware.Controls.Add(this.buttonFirmwareFilePath);
			this.groupBoxFirmware.Location = new System.Drawing.Point(609, 494);
			this.groupBoxFirmware.Name = "groupBoxFirmware";
			this.groupBoxFirmware.Size = new System.Drawing.Size(271, 97);
			this.groupBoxFirmware.TabIndex = 79;
			this.groupBoxFirmware.TabStop = false;
			this.groupBoxFirmware.Text = "Firmware";
			// 
			// buttonUpdateFirmware
			// 
			this.buttonUpdateFirmware.Location = new System.Drawing.Point(142, 50);
			this.buttonUpdateFirmware.Name = "buttonUpdateFirmware";
			this.buttonUpdateFirmware.Size = new System.Drawing.Size(123, 33);
			this.buttonUpdateFirmware.TabIndex = 76;
			this.buttonUpdateFirmware.Text = "Update Firmware";
			this.buttonUpdateFirmware.UseVisualStyleBackColor = true;
			this.buttonUpdateFirmware.Click += new System.EventHandler(this.buttonUpdateFirmware_Click);
			// 
			// textBoxFirmwareFilePath
			// 
			this.textBoxFirmwareFilePath.Location = new System.Drawing.Point(12, 23);
			this.textBoxFirmwareFilePath.Name = "textBoxFirmwareFilePath";
			this.textBoxFirmwareFilePath.Size = new System.Drawing.Size(253, 20);
			this.textBoxFirmwareFilePath.TabIndex = 75;
			// 
			// buttonFirmwareFilePath
			// 
			this.buttonFirmwareFilePath.Location = new System.Drawing.Point(10, 50);
			this.buttonFirmwareFilePath.Name = "buttonFirmwareFilePath";
			this.buttonFirmwareFilePath.Size = new System.Drawing.Size(123, 33);
			this.buttonFirmwareFilePath.TabIndex = 74;
			this.buttonFirmwareFilePath.Text = "Select Firmware File";
			this.buttonFirmwareFilePath.UseVisualStyleBackColor = true;
			this.buttonFirmwareFilePath.Click += new System.EventHandler(this.buttonFirmwareFilePath_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.White;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.WindowText;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.Location = new System.Drawing.Point(1121, 11);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(34, 33);
			this.btnClose.TabIndex = 78;
			this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// labelLine
			// 
			this.labelLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelLine.Location = new System.Drawing.Point(72, 62);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(1033, 3);
			this.labelLine.TabIndex = 77;
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.ErrorImage = null;
			this.pictureBoxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIcon.Image")));
			this.pictureBoxIcon.InitialImage = null;
			this.pictureBoxIcon.Location = new System.Drawing.Point(8, 11);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(53, 52);
			this.pictureBoxIcon.TabIndex = 76;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.ForeColor = System.Drawing.Color.Black;
			this.labelTitle.Location = new System.Drawing.Point(67, 24);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(450, 39);
			this.labelTitle.TabIndex = 74;
			this.labelTitle.Text = "SydeDor - Configuration Tool";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAdminPassword
			// 
			this.textBoxAdminPassword.Location = new System.Drawing.Point(213, 95);
			this.textBoxAdminPassword.Name = "textBoxAdminPassword";
			this.textBoxAdminPassword.PasswordChar = '*';
			this.textBoxAdminPassword.Size = new System.Drawing.Size(61, 20);
			this.textBoxAdminPassword.TabIndex = 75;
			this.textBoxAdminPassword.Visible = false;
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.ErrorImage = null;
			this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
			this.pictureBoxLogo.InitialImage = null;
			this.pictureBoxLogo.Location = new System.Drawing.Point(8, 84);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(266, 80);
			this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxLogo.TabIndex = 73;
			this.pictureBoxLogo.TabStop = false;
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add(this.checkedListBoxAuthMode);
			this.groupBoxSettings.Controls.Add(this.label2);
			this.groupBoxSettings.Controls.Add(this.checkBoxAdvancedEnrollment);
			this.groupBoxSettings.Controls.Add(this.labelAdvancedEnrollment);
			this.groupBoxSettings.Controls.Add(this.checkBoxDuplicateFace);
			this.groupBoxSettings.Controls.Add(this.labelDuplicateFace);
			this.groupBoxSettings.Location = new System.Drawing.Point(609, 170);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.Size = new System.Drawing.Size(271, 318);
			this.groupBoxSettings.TabIndex = 69;
			this.groupBoxSettings.TabStop = false;
			this.groupBoxSettings.Text = "Settings";
			// 
			// checkedListBoxAuthMode
			// 
			this.checkedListBoxAuthMode.CheckOnClick = true;
			this.checkedListBoxAuthMode.FormattingEnabled = true;
			this.checkedListBoxAuthMode.Location = new System.Drawing.Point(10, 95);
			this.checkedListBoxAuthMode.Name = "checkedListBoxAuthMode";
			this.checkedListBoxAuthMode.Size = new System.Drawing.Size(255, 214);
			this.checkedListBoxAuthMode.TabIndex = 53;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 23);
			this.label2.TabIndex = 52;
			this.label2.Text = "Auth Mode";
			// 
			// checkBoxAdvancedEnrollment
			// 
			this.checkBoxAdvancedEnrollment.Location = new System.Drawing.Point(241, 47);
			this.checkBoxAdvancedEnrollment.Name = "checkBoxAdvancedEnrollment";
			this.checkBoxAdvancedEnrollment.Size = new System.Drawing.Size(26, 24);
			this.checkBoxAdvancedEnrollment.TabIndex = 51;
			this.checkBoxAdvancedEnrollment.UseVisualStyleBackColor = true;
			// 
			// labelAdvancedEnrollment
			// 
			this.labelAdvancedEnrollment.Location = new System.Drawing.Point(6, 48);
			this.labelAdvancedEnrollment.Name = "labelAdvancedEnrollment";
			this.labelAdvancedEnrollment.Size = new System.Drawing.Size(134, 23);
			this.labelAdvancedEnrollment.TabIndex = 50;
			this.labelAdvancedEnrollment.Text = "Advanced Enrollment";
			// 
			// checkBoxDuplicateFace
			// 
			this.checkBoxDuplicateFace.Location = new System.Drawing.Point(241, 20);
			this.checkBoxDuplicateFace.Name = "checkBoxDuplicateFace";
			this.checkBoxDuplicateFace.Size = new System.Drawing.Size(26, 24);
			this.checkBoxDuplicateFace.TabIndex = 49;
			this.checkBoxDuplicateFace.UseVisualStyleBackColor = true;
			// 
			// labelDuplicateFace
			// 
			this.labelDuplicateFace.Location = new System.Drawing.Point(6, 21);
			this.labelDuplicateFace.Name = "labelDuplicateFace";
			this.labelDuplicateFace.Size = new System.Drawing.Size(134, 23);
			this.labelDuplicateFace.TabIndex = 48;
			this.labelDuplicateFace.Text = "Duplicate Face";
			// 
			// listViewSlaveDevices
			// 
			this.listViewSlaveDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader5,
									this.columnHeader6});
			this.listViewSlaveDevices.HideSelection = false;
			this.listViewSlaveDevices.Location = new System.Drawing.Point(7, 536);
			this.listViewSlaveDevices.Name = "listViewSlaveDevices";
			this.listViewSlaveDevices.Size = new System.Drawing.Size(306, 115);
			this.listViewSlaveDevices.TabIndex = 68;
			this.listViewSlaveDevices.UseCompatibleStateImageBehavior = false;
			this.listViewSlaveDevices.View = System.Windows.Forms.View.Details;
			this.listViewSlaveDevices.SelectedIndexChanged += new System.EventHandler(this.ListViewSlaveDevicesSelectedIndexChanged);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "ID";
			this.columnHeader5.Width = 70;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Type";
			this.columnHeader6.Width = 140;
			// 
			// buttonSearchSlaveDevice
			// 
			this.buttonSearchSlaveDevice.Location = new System.Drawing.Point(6, 495);
			this.buttonSearchSlaveDevice.Name = "buttonSearchSlaveDevice";
			this.buttonSearchSlaveDevice.Size = new System.Drawing.Size(308, 35);
			this.buttonSearchSlaveDevice.TabIndex = 67;
			this.buttonSearchSlaveDevice.Text = "Search Slave Device";
			this.buttonSearchSlaveDevice.UseVisualStyleBackColor = true;
			this.buttonSearchSlaveDevice.Click += new System.EventHandler(this.ButtonSearchSlaveDeviceClick);
			// 
			// groupBoxIP
			// 
			this.groupBoxIP.Controls.Add(this.textBoxGateway);
			this.groupBoxIP.Controls.Add(this.labelGateway);
			this.groupBoxIP.Controls.Add(this.textBoxSubnetMask);
			this.groupBoxIP.Controls.Add(this.labelSubnetMask);
			this.groupBoxIP.Controls.Add(this.textBoxDHCPIP);
			this.groupBoxIP.Controls.Add(this.label1);
			this.groupBoxIP.Controls.Add(this.checkBoxDHCP);
			this.groupBoxIP.Controls.Add(this.labelDHCP);
			this.groupBoxIP.Location = new System.Drawing.Point(324, 494);
			this.groupBoxIP.Name = "groupBoxIP";
			this.groupBoxIP.Size = new System.Drawing.Size(274, 157);
			this.groupBoxIP.TabIndex = 64;
			this.groupBoxIP.TabStop = false;
			this.groupBoxIP.Text = "IP";
			// 
			// textBoxGateway
			// 
			this.textBoxGateway.Location = new System.Drawing.Point(118, 115);
			this.textBoxGateway.Name = "textBoxGateway";
			this.textBoxGateway.Size = new System.Drawing.Size(141, 20);
			this.textBoxGateway.TabIndex = 54;
			// 
			// labelGateway
			// 
			this.labelGateway.Location = new System.Drawing.Point(14, 115);
			this.labelGateway.Name = "labelGateway";
			this.labelGateway.Size = new System.Drawing.Size(100, 23);
			this.labelGateway.TabIndex = 55;
			this.labelGateway.Text = "Gateway";
			// 
			// textBoxSubnetMask
			// 
			this.textBoxSubnetMask.Location = new System.Drawing.Point(118, 83);
			this.textBoxSubnetMask.Name = "textBoxSubnetMask";
			this.textBoxSubnetMask.Size = new System.Drawing.Size(141, 20);
			this.textBoxSubnetMask.TabIndex = 52;
			// 
			// labelSubnetMask
			// 
			this.labelSubnetMask.Location = new System.Drawing.Point(14, 83);
			this.labelSubnetMask.Name = "labelSubnetMask";
			this.labelSubnetMask.Size = new System.Drawing.Size(100, 23);
			this.labelSubnetMask.TabIndex = 53;
			this.labelSubnetMask.Text = "Subnet Mask";
			// 
			// textBoxDHCPIP
			// 
			this.textBoxDHCPIP.Location = new System.Drawing.Point(118, 50);
			this.textBoxDHCPIP.Name = "textBoxDHCPIP";
			this.textBoxDHCPIP.Size = new System.Drawing.Size(141, 20);
			this.textBoxDHCPIP.TabIndex = 50;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(14, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 51;
			this.label1.Text = "Device IP";
			// 
			// checkBoxDHCP
			// 
			this.checkBoxDHCP.Location = new System.Drawing.Point(238, 17);
			this.checkBoxDHCP.Name = "checkBoxDHCP";
			this.checkBoxDHCP.Size = new System.Drawing.Size(23, 24);
			this.checkBoxDHCP.TabIndex = 49;
			this.checkBoxDHCP.UseVisualStyleBackColor = true;
			// 
			// labelDHCP
			// 
			this.labelDHCP.Location = new System.Drawing.Point(13, 22);
			this.labelDHCP.Name = "labelDHCP";
			this.labelDHCP.Size = new System.Drawing.Size(201, 23);
			this.labelDHCP.TabIndex = 48;
			this.labelDHCP.Text = "Use DHCP";
			// 
			// lbLogger
			// 
			this.lbLogger.BackColor = System.Drawing.SystemColors.Window;
			this.lbLogger.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbLogger.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbLogger.FormattingEnabled = true;
			this.lbLogger.ItemHeight = 14;
			this.lbLogger.Location = new System.Drawing.Point(7, 668);
			this.lbLogger.Name = "lbLogger";
			this.lbLogger.Size = new System.Drawing.Size(1148, 102);
			this.lbLogger.TabIndex = 66;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(609, 616);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(271, 35);
			this.buttonSave.TabIndex = 65;
			this.buttonSave.Text = "SAVE";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.ButtonSaveClick);
			// 
			// groupBoxRS485
			// 
			this.groupBoxRS485.Controls.Add(this.comboBoxRS485);
			this.groupBoxRS485.Controls.Add(this.labelRS485);
			this.groupBoxRS485.Location = new System.Drawing.Point(324, 426);
			this.groupBoxRS485.Name = "groupBoxRS485";
			this.groupBoxRS485.Size = new System.Drawing.Size(274, 62);
			this.groupBoxRS485.TabIndex = 63;
			this.groupBoxRS485.TabStop = false;
			this.groupBoxRS485.Text = "Serial";
			// 
			// comboBoxRS485
			// 
			this.comboBoxRS485.FormattingEnabled = true;
			this.comboBoxRS485.Items.AddRange(new object[] {
									"Master",
									"Slave",
									"Default"});
			this.comboBoxRS485.Location = new System.Drawing.Point(118, 24);
			this.comboBoxRS485.Name = "comboBoxRS485";
			this.comboBoxRS485.Size = new System.Drawing.Size(141, 21);
			this.comboBoxRS485.TabIndex = 47;
			// 
			// labelRS485
			// 
			this.labelRS485.Location = new System.Drawing.Point(12, 24);
			this.labelRS485.Name = "labelRS485";
			this.labelRS485.Size = new System.Drawing.Size(100, 23);
			this.labelRS485.TabIndex = 46;
			this.labelRS485.Text = "RS485";
			// 
			// groupBoxTimeSynchronization
			// 
			this.groupBoxTimeSynchronization.Controls.Add(this.panel2);
			this.groupBoxTimeSynchronization.Controls.Add(this.checkBoxTimeSynchronization);
			this.groupBoxTimeSynchronization.Controls.Add(this.labelTimeSynchronization);
			this.groupBoxTimeSynchronization.Location = new System.Drawing.Point(324, 354);
			this.groupBoxTimeSynchronization.Name = "groupBoxTimeSynchronization";
			this.groupBoxTimeSynchronization.Size = new System.Drawing.Size(274, 65);
			this.groupBoxTimeSynchronization.TabIndex = 61;
			this.groupBoxTimeSynchronization.TabStop = false;
			this.groupBoxTimeSynchronization.Text = "Time Synchronization";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Location = new System.Drawing.Point(783, -192);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(26, 666);
			this.panel2.TabIndex = 48;
			// 
			// checkBoxTimeSynchronization
			// 
			this.checkBoxTimeSynchronization.Location = new System.Drawing.Point(237, 25);
			this.checkBoxTimeSynchronization.Name = "checkBoxTimeSynchronization";
			this.checkBoxTimeSynchronization.Size = new System.Drawing.Size(23, 24);
			this.checkBoxTimeSynchronization.TabIndex = 47;
			this.checkBoxTimeSynchronization.UseVisualStyleBackColor = true;
			// 
			// labelTimeSynchronization
			// 
			this.labelTimeSynchronization.Location = new System.Drawing.Point(12, 30);
			this.labelTimeSynchronization.Name = "labelTimeSynchronization";
			this.labelTimeSynchronization.Size = new System.Drawing.Size(201, 23);
			this.labelTimeSynchronization.TabIndex = 46;
			this.labelTimeSynchronization.Text = "Time Synchronization with Server";
			// 
			// groupBoxTNA
			// 
			this.groupBoxTNA.Controls.Add(this.buttonPasteTNA);
			this.groupBoxTNA.Controls.Add(this.buttonCopyTNA);
			this.groupBoxTNA.Controls.Add(this.checkBoxTNARequired);
			this.groupBoxTNA.Controls.Add(this.labelTNARequired);
			this.groupBoxTNA.Controls.Add(this.textBoxCode13);
			this.groupBoxTNA.Controls.Add(this.textBoxCode3);
			this.groupBoxTNA.Controls.Add(this.labelCode14);
			this.groupBoxTNA.Controls.Add(this.textBoxCode4);
			this.groupBoxTNA.Controls.Add(this.labelCode13);
			this.groupBoxTNA.Controls.Add(this.labelCode3);
			this.groupBoxTNA.Controls.Add(this.textBoxCode14);
			this.groupBoxTNA.Controls.Add(this.labelCode4);
			this.groupBoxTNA.Controls.Add(this.textBoxCode1);
			this.groupBoxTNA.Controls.Add(this.labelCode16);
			this.groupBoxTNA.Controls.Add(this.textBoxCode2);
			this.groupBoxTNA.Controls.Add(this.labelCode15);
			this.groupBoxTNA.Controls.Add(this.labelCode1);
			this.groupBoxTNA.Controls.Add(this.textBoxCode16);
			this.groupBoxTNA.Controls.Add(this.labelCode2);
			this.groupBoxTNA.Controls.Add(this.textBoxCode15);
			this.groupBoxTNA.Controls.Add(this.textBoxCode7);
			this.groupBoxTNA.Controls.Add(this.labelCode10);
			this.groupBoxTNA.Controls.Add(this.textBoxCode8);
			this.groupBoxTNA.Controls.Add(this.labelCode9);
			this.groupBoxTNA.Controls.Add(this.labelCode7);
			this.groupBoxTNA.Controls.Add(this.textBoxCode10);
			this.groupBoxTNA.Controls.Add(this.labelCode8);
			this.groupBoxTNA.Controls.Add(this.textBoxCode9);
			this.groupBoxTNA.Controls.Add(this.textBoxCode5);
			this.groupBoxTNA.Controls.Add(this.labelCode12);
			this.groupBoxTNA.Controls.Add(this.textBoxCode6);
			this.groupBoxTNA.Controls.Add(this.labelCode11);
			this.groupBoxTNA.Controls.Add(this.labelCode5);
			this.groupBoxTNA.Controls.Add(this.textBoxCode12);
			this.groupBoxTNA.Controls.Add(this.labelCode6);
			this.groupBoxTNA.Controls.Add(this.textBoxCode11);
			this.groupBoxTNA.Location = new System.Drawing.Point(912, 170);
			this.groupBoxTNA.Name = "groupBoxTNA";
			this.groupBoxTNA.Size = new System.Drawing.Size(243, 481);
			this.groupBoxTNA.TabIndex = 60;
			this.groupBoxTNA.TabStop = false;
			this.groupBoxTNA.Text = "T&&A";
			// 
			// buttonPasteTNA
			// 
			this.buttonPasteTNA.Location = new System.Drawing.Point(184, 13);
			this.buttonPasteTNA.Name = "buttonPasteTNA";
			this.buttonPasteTNA.Size = new System.Drawing.Size(47, 25);
			this.buttonPasteTNA.TabIndex = 47;
			this.buttonPasteTNA.Text = "Paste";
			this.buttonPasteTNA.UseVisualStyleBackColor = true;
			this.buttonPasteTNA.Click += new System.EventHandler(this.buttonPasteTNA_Click);
			// 
			// buttonCopyTNA
			// 
			this.buttonCopyTNA.Location = new System.Drawing.Point(122, 13);
			this.buttonCopyTNA.Name = "buttonCopyTNA";
			this.buttonCopyTNA.Size = new System.Drawing.Size(47, 25);
			this.buttonCopyTNA.TabIndex = 46;
			this.buttonCopyTNA.Text = "Copy";
			this.buttonCopyTNA.UseVisualStyleBackColor = true;
			this.buttonCopyTNA.Click += new System.EventHandler(this.buttonCopyTNA_Click);
			// 
			// checkBoxTNARequired
			// 
			this.checkBoxTNARequired.Location = new System.Drawing.Point(90, 14);
			this.checkBoxTNARequired.Name = "checkBoxTNARequired";
			this.checkBoxTNARequired.Size = new System.Drawing.Size(26, 24);
			this.checkBoxTNARequired.TabIndex = 45;
			this.checkBoxTNARequired.UseVisualStyleBackColor = true;
			// 
			// labelTNARequired
			// 
			this.labelTNARequired.Location = new System.Drawing.Point(7, 19);
			this.labelTNARequired.Name = "labelTNARequired";
			this.labelTNARequired.Size = new System.Drawing.Size(77, 23);
			this.labelTNARequired.TabIndex = 44;
			this.labelTNARequired.Text = "T&&A Required";
			// 
			// textBoxCode13
			// 
			this.textBoxCode13.Location = new System.Drawing.Point(90, 371);
			this.textBoxCode13.Name = "textBoxCode13";
			this.textBoxCode13.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode13.TabIndex = 39;
			// 
			// textBoxCode3
			// 
			this.textBoxCode3.Location = new System.Drawing.Point(90, 102);
			this.textBoxCode3.Name = "textBoxCode3";
			this.textBoxCode3.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode3.TabIndex = 11;
			// 
			// labelCode14
			// 
			this.labelCode14.Location = new System.Drawing.Point(7, 398);
			this.labelCode14.Name = "labelCode14";
			this.labelCode14.Size = new System.Drawing.Size(77, 23);
			this.labelCode14.TabIndex = 42;
			this.labelCode14.Text = "Code 14";
			// 
			// textBoxCode4
			// 
			this.textBoxCode4.Location = new System.Drawing.Point(90, 129);
			this.textBoxCode4.Name = "textBoxCode4";
			this.textBoxCode4.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode4.TabIndex = 12;
			// 
			// labelCode13
			// 
			this.labelCode13.Location = new System.Drawing.Point(7, 371);
			this.labelCode13.Name = "labelCode13";
			this.labelCode13.Size = new System.Drawing.Size(77, 23);
			this.labelCode13.TabIndex = 41;
			this.labelCode13.Text = "Code 13";
			// 
			// labelCode3
			// 
			this.labelCode3.Location = new System.Drawing.Point(7, 103);
			this.labelCode3.Name = "labelCode3";
			this.labelCode3.Size = new System.Drawing.Size(77, 23);
			this.labelCode3.TabIndex = 13;
			this.labelCode3.Text = "Code 3";
			// 
			// textBoxCode14
			// 
			this.textBoxCode14.Location = new System.Drawing.Point(90, 398);
			this.textBoxCode14.Name = "textBoxCode14";
			this.textBoxCode14.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode14.TabIndex = 40;
			// 
			// labelCode4
			// 
			this.labelCode4.Location = new System.Drawing.Point(7, 129);
			this.labelCode4.Name = "labelCode4";
			this.labelCode4.Size = new System.Drawing.Size(77, 23);
			this.labelCode4.TabIndex = 14;
			this.labelCode4.Text = "Code 4";
			// 
			// textBoxCode1
			// 
			this.textBoxCode1.Location = new System.Drawing.Point(90, 48);
			this.textBoxCode1.Name = "textBoxCode1";
			this.textBoxCode1.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode1.TabIndex = 15;
			// 
			// labelCode16
			// 
			this.labelCode16.Location = new System.Drawing.Point(7, 452);
			this.labelCode16.Name = "labelCode16";
			this.labelCode16.Size = new System.Drawing.Size(77, 23);
			this.labelCode16.TabIndex = 38;
			this.labelCode16.Text = "Code 16";
			// 
			// textBoxCode2
			// 
			this.textBoxCode2.Location = new System.Drawing.Point(90, 75);
			this.textBoxCode2.Name = "textBoxCode2";
			this.textBoxCode2.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode2.TabIndex = 16;
			// 
			// labelCode15
			// 
			this.labelCode15.Location = new System.Drawing.Point(7, 425);
			this.labelCode15.Name = "labelCode15";
			this.labelCode15.Size = new System.Drawing.Size(77, 23);
			this.labelCode15.TabIndex = 37;
			this.labelCode15.Text = "Code 15";
			// 
			// labelCode1
			// 
			this.labelCode1.Location = new System.Drawing.Point(7, 48);
			this.labelCode1.Name = "labelCode1";
			this.labelCode1.Size = new System.Drawing.Size(77, 23);
			this.labelCode1.TabIndex = 17;
			this.labelCode1.Text = "Code 1";
			// 
			// textBoxCode16
			// 
			this.textBoxCode16.Location = new System.Drawing.Point(90, 452);
			this.textBoxCode16.Name = "textBoxCode16";
			this.textBoxCode16.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode16.TabIndex = 36;
			// 
			// labelCode2
			// 
			this.labelCode2.Location = new System.Drawing.Point(7, 75);
			this.labelCode2.Name = "labelCode2";
			this.labelCode2.Size = new System.Drawing.Size(77, 23);
			this.labelCode2.TabIndex = 18;
			this.labelCode2.Text = "Code 2";
			// 
			// textBoxCode15
			// 
			this.textBoxCode15.Location = new System.Drawing.Point(90, 425);
			this.textBoxCode15.Name = "textBoxCode15";
			this.textBoxCode15.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode15.TabIndex = 35;
			// 
			// textBoxCode7
			// 
			this.textBoxCode7.Location = new System.Drawing.Point(90, 209);
			this.textBoxCode7.Name = "textBoxCode7";
			this.textBoxCode7.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode7.TabIndex = 19;
			// 
			// labelCode10
			// 
			this.labelCode10.Location = new System.Drawing.Point(7, 289);
			this.labelCode10.Name = "labelCode10";
			this.labelCode10.Size = new System.Drawing.Size(77, 23);
			this.labelCode10.TabIndex = 34;
			this.labelCode10.Text = "Code 10";
			// 
			// textBoxCode8
			// 
			this.textBoxCode8.Location = new System.Drawing.Point(90, 236);
			this.textBoxCode8.Name = "textBoxCode8";
			this.textBoxCode8.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode8.TabIndex = 20;
			// 
			// labelCode9
			// 
			this.labelCode9.Location = new System.Drawing.Point(7, 262);
			this.labelCode9.Name = "labelCode9";
			this.labelCode9.Size = new System.Drawing.Size(77, 23);
			this.labelCode9.TabIndex = 33;
			this.labelCode9.Text = "Code 9";
			// 
			// labelCode7
			// 
			this.labelCode7.Location = new System.Drawing.Point(7, 209);
			this.labelCode7.Name = "labelCode7";
			this.labelCode7.Size = new System.Drawing.Size(77, 23);
			this.labelCode7.TabIndex = 21;
			this.labelCode7.Text = "Code 7";
			// 
			// textBoxCode10
			// 
			this.textBoxCode10.Location = new System.Drawing.Point(90, 289);
			this.textBoxCode10.Name = "textBoxCode10";
			this.textBoxCode10.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode10.TabIndex = 32;
			// 
			// labelCode8
			// 
			this.labelCode8.Location = new System.Drawing.Point(7, 236);
			this.labelCode8.Name = "labelCode8";
			this.labelCode8.Size = new System.Drawing.Size(77, 23);
			this.labelCode8.TabIndex = 22;
			this.labelCode8.Text = "Code 8";
			// 
			// textBoxCode9
			// 
			this.textBoxCode9.Location = new System.Drawing.Point(90, 262);
			this.textBoxCode9.Name = "textBoxCode9";
			this.textBoxCode9.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode9.TabIndex = 31;
			// 
			// textBoxCode5
			// 
			this.textBoxCode5.Location = new System.Drawing.Point(90, 155);
			this.textBoxCode5.Name = "textBoxCode5";
			this.textBoxCode5.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode5.TabIndex = 23;
			// 
			// labelCode12
			// 
			this.labelCode12.Location = new System.Drawing.Point(7, 343);
			this.labelCode12.Name = "labelCode12";
			this.labelCode12.Size = new System.Drawing.Size(77, 23);
			this.labelCode12.TabIndex = 30;
			this.labelCode12.Text = "Code 12";
			// 
			// textBoxCode6
			// 
			this.textBoxCode6.Location = new System.Drawing.Point(90, 182);
			this.textBoxCode6.Name = "textBoxCode6";
			this.textBoxCode6.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode6.TabIndex = 24;
			// 
			// labelCode11
			// 
			this.labelCode11.Location = new System.Drawing.Point(7, 316);
			this.labelCode11.Name = "labelCode11";
			this.labelCode11.Size = new System.Drawing.Size(77, 23);
			this.labelCode11.TabIndex = 29;
			this.labelCode11.Text = "Code 11";
			// 
			// labelCode5
			// 
			this.labelCode5.Location = new System.Drawing.Point(7, 155);
			this.labelCode5.Name = "labelCode5";
			this.labelCode5.Size = new System.Drawing.Size(77, 23);
			this.labelCode5.TabIndex = 25;
			this.labelCode5.Text = "Code 5";
			// 
			// textBoxCode12
			// 
			this.textBoxCode12.Location = new System.Drawing.Point(90, 343);
			this.textBoxCode12.Name = "textBoxCode12";
			this.textBoxCode12.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode12.TabIndex = 28;
			// 
			// labelCode6
			// 
			this.labelCode6.Location = new System.Drawing.Point(7, 182);
			this.labelCode6.Name = "labelCode6";
			this.labelCode6.Size = new System.Drawing.Size(77, 23);
			this.labelCode6.TabIndex = 26;
			this.labelCode6.Text = "Code 6";
			// 
			// textBoxCode11
			// 
			this.textBoxCode11.Location = new System.Drawing.Point(90, 316);
			this.textBoxCode11.Name = "textBoxCode11";
			this.textBoxCode11.Size = new System.Drawing.Size(141, 20);
			this.textBoxCode11.TabIndex = 27;
			// 
			// groupBoxDeviceDetails
			// 
			this.groupBoxDeviceDetails.Controls.Add(this.buttonRebootDevice);
			this.groupBoxDeviceDetails.Controls.Add(this.buttonSearchDeviceByIP);
			this.groupBoxDeviceDetails.Controls.Add(this.textBoxDeviceType);
			this.groupBoxDeviceDetails.Controls.Add(this.textBoxDeviceID);
			this.groupBoxDeviceDetails.Controls.Add(this.labelDeviceID);
			this.groupBoxDeviceDetails.Controls.Add(this.labelDeviceType);
			this.groupBoxDeviceDetails.Controls.Add(this.textBoxDeviceIP);
			this.groupBoxDeviceDetails.Controls.Add(this.textBoxDevicePort);
			this.groupBoxDeviceDetails.Controls.Add(this.labelDeviceIP);
			this.groupBoxDeviceDetails.Controls.Add(this.labelDevicePort);
			this.groupBoxDeviceDetails.Location = new System.Drawing.Point(323, 170);
			this.groupBoxDeviceDetails.Name = "groupBoxDeviceDetails";
			this.groupBoxDeviceDetails.Size = new System.Drawing.Size(275, 175);
			this.groupBoxDeviceDetails.TabIndex = 59;
			this.groupBoxDeviceDetails.TabStop = false;
			this.groupBoxDeviceDetails.Text = "Device Details";
			// 
			// buttonRebootDevice
			// 
			this.buttonRebootDevice.Location = new System.Drawing.Point(139, 131);
			this.buttonRebootDevice.Name = "buttonRebootDevice";
			this.buttonRebootDevice.Size = new System.Drawing.Size(121, 33);
			this.buttonRebootDevice.TabIndex = 81;
			this.buttonRebootDevice.Text = "Reboot Device";
			this.buttonRebootDevice.UseVisualStyleBackColor = true;
			this.buttonRebootDevice.Click += new System.EventHandler(this.buttonRebootDevice_Click);
			// 
			// buttonSearchDeviceByIP
			// 
			this.buttonSearchDeviceByIP.Location = new System.Drawing.Point(13, 131);
			this.buttonSearchDeviceByIP.Name = "buttonSearchDeviceByIP";
			this.buttonSearchDeviceByIP.Size = new System.Drawing.Size(120, 33);
			this.buttonSearchDeviceByIP.TabIndex = 45;
			this.buttonSearchDeviceByIP.Text = "Search Device by IP";
			this.buttonSearchDeviceByIP.UseVisualStyleBackColor = true;
			this.buttonSearchDeviceByIP.Click += new System.EventHandler(this.ButtonSearchDeviceByIPClick);
			// 
			// textBoxDeviceType
			// 
			this.textBoxDeviceType.Location = new System.Drawing.Point(119, 48);
			this.textBoxDeviceType.Name = "textBoxDeviceType";
			this.textBoxDeviceType.Size = new System.Drawing.Size(141, 20);
			this.textBoxDeviceType.TabIndex = 4;
			// 
			// textBoxDeviceID
			// 
			this.textBoxDeviceID.Location = new System.Drawing.Point(119, 21);
			this.textBoxDeviceID.Name = "textBoxDeviceID";
			this.textBoxDeviceID.Size = new System.Drawing.Size(141, 20);
			this.textBoxDeviceID.TabIndex = 3;
			// 
			// labelDeviceID
			// 
			this.labelDeviceID.Location = new System.Drawing.Point(13, 21);
			this.labelDeviceID.Name = "labelDeviceID";
			this.labelDeviceID.Size = new System.Drawing.Size(100, 23);
			this.labelDeviceID.TabIndex = 5;
			this.labelDeviceID.Text = "Device ID";
			// 
			// labelDeviceType
			// 
			this.labelDeviceType.Location = new System.Drawing.Point(13, 48);
			this.labelDeviceType.Name = "labelDeviceType";
			this.labelDeviceType.Size = new System.Drawing.Size(100, 23);
			this.labelDeviceType.TabIndex = 6;
			this.labelDeviceType.Text = "Device Type";
			// 
			// textBoxDeviceIP
			// 
			this.textBoxDeviceIP.Location = new System.Drawing.Point(119, 76);
			this.textBoxDeviceIP.Name = "textBoxDeviceIP";
			this.textBoxDeviceIP.Size = new System.Drawing.Size(141, 20);
			this.textBoxDeviceIP.TabIndex = 7;
			// 
			// textBoxDevicePort
			// 
			this.textBoxDevicePort.Location = new System.Drawing.Point(119, 103);
			this.textBoxDevicePort.Name = "textBoxDevicePort";
			this.textBoxDevicePort.Size = new System.Drawing.Size(141, 20);
			this.textBoxDevicePort.TabIndex = 8;
			this.textBoxDevicePort.Text = "51211";
			// 
			// labelDeviceIP
			// 
			this.labelDeviceIP.Location = new System.Drawing.Point(13, 76);
			this.labelDeviceIP.Name = "labelDeviceIP";
			this.labelDeviceIP.Size = new System.Drawing.Size(100, 23);
			this.labelDeviceIP.TabIndex = 9;
			this.labelDeviceIP.Text = "Device IP";
			// 
			// labelDevicePort
			// 
			this.labelDevicePort.Location = new System.Drawing.Point(13, 103);
			this.labelDevicePort.Name = "labelDevicePort";
			this.labelDevicePort.Size = new System.Drawing.Size(100, 23);
			this.labelDevicePort.TabIndex = 10;
			this.labelDevicePort.Text = "Device Port";
			// 
			// listViewDevices
			// 
			this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1,
									this.columnHeader2,
									this.columnHeader3});
			this.listViewDevices.HideSelection = false;
			this.listViewDevices.Location = new System.Drawing.Point(7, 211);
			this.listViewDevices.Name = "listViewDevices";
			this.listViewDevices.Size = new System.Drawing.Size(306, 277);
			this.listViewDevices.TabIndex = 58;
			this.listViewDevices.UseCompatibleStateImageBehavior = false;
			this.listViewDevices.View = System.Windows.Forms.View.Details;
			this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.ListViewDevicesSelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ID";
			this.columnHeader1.Width = 70;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Type";
			this.columnHeader2.Width = 140;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "IP";
			this.columnHeader3.Width = 90;
			// 
			// buttonSearchInLAN
			// 
			this.buttonSearchInLAN.Location = new System.Drawing.Point(6, 170);
			this.buttonSearchInLAN.Name = "buttonSearchInLAN";
			this.buttonSearchInLAN.Size = new System.Drawing.Size(308, 35);
			this.buttonSearchInLAN.TabIndex = 57;
			this.buttonSearchInLAN.Text = "Search Device in LAN";
			this.buttonSearchInLAN.UseVisualStyleBackColor = true;
			this.buttonSearchInLAN.Click += new System.EventHandler(this.buttonSearchInLAN_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.MediumBlue;
			this.ClientSize = new System.Drawing.Size(1169, 788);
			this.ControlBox = false;
			this.Controls.Add(this.panelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SydeDor Torvinix Config";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.groupBoxFirmware.ResumeLayout(false);
			this.groupBoxFirmware.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
			this.groupBoxSettings.ResumeLayout(false);
			this.groupBoxIP.ResumeLayout(false);
			this.groupBoxIP.PerformLayout();
			this.groupBoxRS485.ResumeLayout(false);
			this.groupBoxTimeSynchronization.ResumeLayout(false);
			this.groupBoxTNA.ResumeLayout(false);
			this.groupBoxTNA.PerformLayout();
			this.groupBoxDeviceDetails.ResumeLayout(false);
			this.groupBoxDeviceDetails.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.OpenFileDialog openFileDialogFirmware;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.GroupBox groupBoxSettings;
		private System.Windows.Forms.CheckedListBox checkedListBoxAuthMode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxAdvancedEnrollment;
		private System.Windows.Forms.Label labelAdvancedEnrollment;
		private System.Windows.Forms.CheckBox checkBoxDuplicateFace;
		private System.Windows.Forms.Label labelDuplicateFace;
		private System.Windows.Forms.ListView listViewSlaveDevices;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Button buttonSearchSlaveDevice;
		private System.Windows.Forms.GroupBox groupBoxIP;
		private System.Windows.Forms.TextBox textBoxGateway;
		private System.Windows.Forms.Label labelGateway;
		private System.Windows.Forms.TextBox textBoxSubnetMask;
		private System.Windows.Forms.Label labelSubnetMask;
		private System.Windows.Forms.TextBox textBoxDHCPIP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxDHCP;
		private System.Windows.Forms.Label labelDHCP;
		private System.Windows.Forms.ListBox lbLogger;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.GroupBox groupBoxRS485;
		private System.Windows.Forms.ComboBox comboBoxRS485;
		private System.Windows.Forms.Label labelRS485;
		private System.Windows.Forms.GroupBox groupBoxTimeSynchronization;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox checkBoxTimeSynchronization;
		private System.Windows.Forms.Label labelTimeSynchronization;
		private System.Windows.Forms.GroupBox groupBoxTNA;
		private System.Windows.Forms.Button buttonPasteTNA;
		private System.Windows.Forms.Button buttonCopyTNA;
		private System.Windows.Forms.CheckBox checkBoxTNARequired;
		private System.Windows.Forms.Label labelTNARequired;
		private System.Windows.Forms.TextBox textBoxCode13;
		private System.Windows.Forms.TextBox textBoxCode3;
		private System.Windows.Forms.Label labelCode14;
		private System.Windows.Forms.TextBox textBoxCode4;
		private System.Windows.Forms.Label labelCode13;
		private System.Windows.Forms.Label labelCode3;
		private System.Windows.Forms.TextBox textBoxCode14;
		private System.Windows.Forms.Label labelCode4;
		private System.Windows.Forms.TextBox textBoxCode1;
		private System.Windows.Forms.Label labelCode16;
		private System.Windows.Forms.TextBox textBoxCode2;
		private System.Windows.Forms.Label labelCode15;
		private System.Windows.Forms.Label labelCode1;
		private System.Windows.Forms.TextBox textBoxCode16;
		private System.Windows.Forms.Label labelCode2;
		private System.Windows.Forms.TextBox textBoxCode15;
		private System.Windows.Forms.TextBox textBoxCode7;
		private System.Windows.Forms.Label labelCode10;
		private System.Windows.Forms.TextBox textBoxCode8;
		private System.Windows.Forms.Label labelCode9;
		private System.Windows.Forms.Label labelCode7;
		private System.Windows.Forms.TextBox textBoxCode10;
		private System.Windows.Forms.Label labelCode8;
		private System.Windows.Forms.TextBox textBoxCode9;
		private System.Windows.Forms.TextBox textBoxCode5;
		private System.Windows.Forms.Label labelCode12;
		private System.Windows.Forms.TextBox textBoxCode6;
		private System.Windows.Forms.Label labelCode11;
		private System.Windows.Forms.Label labelCode5;
		private System.Windows.Forms.TextBox textBoxCode12;
		private System.Windows.Forms.Label labelCode6;
		private System.Windows.Forms.TextBox textBoxCode11;
		private System.Windows.Forms.GroupBox groupBoxDeviceDetails;
		private System.Windows.Forms.Button buttonSearchDeviceByIP;
		private System.Windows.Forms.TextBox textBoxDeviceType;
		private System.Windows.Forms.TextBox textBoxDeviceID;
		private System.Windows.Forms.Label labelDeviceID;
		private System.Windows.Forms.Label labelDeviceType;
		private System.Windows.Forms.TextBox textBoxDeviceIP;
		private System.Windows.Forms.TextBox textBoxDevicePort;
		private System.Windows.Forms.Label labelDeviceIP;
		private System.Windows.Forms.Label labelDevicePort;
		private System.Windows.Forms.ListView listViewDevices;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button buttonSearchInLAN;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label labelLine;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxAdminPassword;
		private System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.GroupBox groupBoxFirmware;
		private System.Windows.Forms.Button buttonUpdateFirmware;
		private System.Windows.Forms.TextBox textBoxFirmwareFilePath;
		private System.Windows.Forms.Button buttonFirmwareFilePath;
		private System.Windows.Forms.Button buttonRebootDevice;
	}
}
