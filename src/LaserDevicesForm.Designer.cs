namespace mxLaserForm {
    partial class LaserDevicesForm {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaserDevicesForm));
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpDevices = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.labello = new System.Windows.Forms.Label();
            this.cbDevicesType = new System.Windows.Forms.ComboBox();
            this.lvDevices = new System.Windows.Forms.ListView();
            this.device_name = new System.Windows.Forms.ColumnHeader();
            this.device_port = new System.Windows.Forms.ColumnHeader();
            this.device_number = new System.Windows.Forms.ColumnHeader();
            this.device_type = new System.Windows.Forms.ColumnHeader();
            this.device_update_time = new System.Windows.Forms.ColumnHeader();
            this.ilDevicesLarge = new System.Windows.Forms.ImageList(this.components);
            this.ilDevicesSmall = new System.Windows.Forms.ImageList(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btStart3DDistoApp = new System.Windows.Forms.Button();
            this.BBeenden = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btConn = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btComSystemRefresh = new System.Windows.Forms.Button();
            this.btComDel = new System.Windows.Forms.Button();
            this.btComAdd = new System.Windows.Forms.Button();
            this.btComAppend = new System.Windows.Forms.Button();
            this.lbPortNamesSystem = new System.Windows.Forms.ListBox();
            this.lbPortNamesPreferred = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAutoconnect = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btUpLayoutKey = new System.Windows.Forms.Button();
            this.btDownLayoutKey = new System.Windows.Forms.Button();
            this.btDelLayoutKey = new System.Windows.Forms.Button();
            this.btAddLayoutKey = new System.Windows.Forms.Button();
            this.lbLayoutElement = new System.Windows.Forms.ListBox();
            this.lbLayout = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btRemoveSendKeyLayout = new System.Windows.Forms.Button();
            this.btAddSendKeyLayout = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSendKeyLayout = new System.Windows.Forms.ComboBox();
            this.cbTransfer = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.btUpProtocolColumns = new System.Windows.Forms.Button();
            this.btDownProtocolColumns = new System.Windows.Forms.Button();
            this.btRemoveProtocolColumn = new System.Windows.Forms.Button();
            this.btAddProtocolColumn = new System.Windows.Forms.Button();
            this.lbProtocolColumnDescriptors = new System.Windows.Forms.ListBox();
            this.lbProtocolColumns = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btRemoveProtocolLayout = new System.Windows.Forms.Button();
            this.btAddProtocolLayout = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cbProtocolLayout = new System.Windows.Forms.ComboBox();
            this.cbProtocolData = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btApplySettings = new System.Windows.Forms.Button();
            this.tpProtocol = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tcProtocol = new System.Windows.Forms.TabControl();
            this.tpProtocolData = new System.Windows.Forms.TabPage();
            this.lvProtocolData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tpConsole = new System.Windows.Forms.TabPage();
            this.lvProtocolMessage = new System.Windows.Forms.ListView();
            this.time = new System.Windows.Forms.ColumnHeader();
            this.device = new System.Windows.Forms.ColumnHeader();
            this.message = new System.Windows.Forms.ColumnHeader();
            this.type = new System.Windows.Forms.ColumnHeader();
            this.ilProtocolMessagesSmall = new System.Windows.Forms.ImageList(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.btProtocolSave = new System.Windows.Forms.Button();
            this.btProtocolClear = new System.Windows.Forms.Button();
            this.tpFunction = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.nudAngleVertical = new System.Windows.Forms.NumericUpDown();
            this.nudAngleHorizontal = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.rbRotRelative = new System.Windows.Forms.RadioButton();
            this.rbRotAbsolute = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btSend = new System.Windows.Forms.Button();
            this.nudS = new System.Windows.Forms.NumericUpDown();
            this.nudM = new System.Windows.Forms.NumericUpDown();
            this.nudH = new System.Windows.Forms.NumericUpDown();
            this.cbSendInterval = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.btCommandAdd = new System.Windows.Forms.Button();
            this.lbCommands = new System.Windows.Forms.ListBox();
            this.SD = new System.Windows.Forms.SaveFileDialog();
            this.TAutoConnect = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBar = new System.Windows.Forms.ToolStripProgressBar();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.tcMain.SuspendLayout();
            this.tpDevices.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tpProtocol.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tcProtocol.SuspendLayout();
            this.tpProtocolData.SuspendLayout();
            this.tpConsole.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tpFunction.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngleVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngleHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpDevices);
            this.tcMain.Controls.Add(this.tpSettings);
            this.tcMain.Controls.Add(this.tpProtocol);
            this.tcMain.Controls.Add(this.tpFunction);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(2, 2);
            this.tcMain.Margin = new System.Windows.Forms.Padding(0);
            this.tcMain.Name = "tcMain";
            this.tcMain.Padding = new System.Drawing.Point(0, 0);
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(540, 320);
            this.tcMain.TabIndex = 0;
            // 
            // tpDevices
            // 
            this.tpDevices.Controls.Add(this.panel1);
            this.tpDevices.Controls.Add(this.panel5);
            this.tpDevices.Location = new System.Drawing.Point(4, 22);
            this.tpDevices.Margin = new System.Windows.Forms.Padding(0);
            this.tpDevices.Name = "tpDevices";
            this.tpDevices.Size = new System.Drawing.Size(532, 294);
            this.tpDevices.TabIndex = 0;
            this.tpDevices.Text = "Laser";
            this.tpDevices.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.labello);
            this.panel1.Controls.Add(this.cbDevicesType);
            this.panel1.Controls.Add(this.lvDevices);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(532, 265);
            this.panel1.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Geräteliste";
            // 
            // labello
            // 
            this.labello.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labello.AutoSize = true;
            this.labello.Location = new System.Drawing.Point(385, 11);
            this.labello.Name = "labello";
            this.labello.Size = new System.Drawing.Size(42, 13);
            this.labello.TabIndex = 30;
            this.labello.Text = "Ansicht";
            // 
            // cbDevicesType
            // 
            this.cbDevicesType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDevicesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevicesType.FormattingEnabled = true;
            this.cbDevicesType.Items.AddRange(new object[] {
            "Details",
            "Symbole"});
            this.cbDevicesType.Location = new System.Drawing.Point(433, 3);
            this.cbDevicesType.Name = "cbDevicesType";
            this.cbDevicesType.Size = new System.Drawing.Size(96, 21);
            this.cbDevicesType.TabIndex = 29;
            this.cbDevicesType.SelectedIndexChanged += new System.EventHandler(this.cbLVType_SelectedIndexChanged);
            // 
            // lvDevices
            // 
            this.lvDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDevices.CheckBoxes = true;
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.device_name,
            this.device_port,
            this.device_number,
            this.device_type,
            this.device_update_time});
            this.lvDevices.HideSelection = false;
            this.lvDevices.LargeImageList = this.ilDevicesLarge;
            this.lvDevices.Location = new System.Drawing.Point(0, 29);
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.ShowItemToolTips = true;
            this.lvDevices.Size = new System.Drawing.Size(529, 233);
            this.lvDevices.SmallImageList = this.ilDevicesSmall;
            this.lvDevices.TabIndex = 26;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDevices_ItemChecked);
            this.lvDevices.SelectedIndexChanged += new System.EventHandler(this.lvDevices_SelectedIndexChanged);
            // 
            // device_name
            // 
            this.device_name.Text = "Name";
            this.device_name.Width = 100;
            // 
            // device_port
            // 
            this.device_port.Text = "Port";
            this.device_port.Width = 50;
            // 
            // device_number
            // 
            this.device_number.Text = "Nummer";
            // 
            // device_type
            // 
            this.device_type.Text = "Typ";
            this.device_type.Width = 50;
            // 
            // device_update_time
            // 
            this.device_update_time.Text = "Kontrolle";
            this.device_update_time.Width = 120;
            // 
            // ilDevicesLarge
            // 
            this.ilDevicesLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevicesLarge.ImageStream")));
            this.ilDevicesLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDevicesLarge.Images.SetKeyName(0, "device_64x64_connected.png");
            this.ilDevicesLarge.Images.SetKeyName(1, "device_64x64_disconnected.png");
            // 
            // ilDevicesSmall
            // 
            this.ilDevicesSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDevicesSmall.ImageStream")));
            this.ilDevicesSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDevicesSmall.Images.SetKeyName(0, "device_16x16_connected.png");
            this.ilDevicesSmall.Images.SetKeyName(1, "device_16x16_disconnected.png");
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.btStart3DDistoApp);
            this.panel5.Controls.Add(this.BBeenden);
            this.panel5.Controls.Add(this.btOK);
            this.panel5.Controls.Add(this.btConn);
            this.panel5.Controls.Add(this.btSearch);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 265);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(532, 29);
            this.panel5.TabIndex = 26;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(203, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 31;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btStart3DDistoApp
            // 
            this.btStart3DDistoApp.Location = new System.Drawing.Point(282, 4);
            this.btStart3DDistoApp.Name = "btStart3DDistoApp";
            this.btStart3DDistoApp.Size = new System.Drawing.Size(143, 23);
            this.btStart3DDistoApp.TabIndex = 32;
            this.btStart3DDistoApp.Text = "3D Disto-Software starten";
            this.btStart3DDistoApp.UseVisualStyleBackColor = true;
            this.btStart3DDistoApp.Click += new System.EventHandler(this.btStart3DDistoApp_Click);
            // 
            // BBeenden
            // 
            this.BBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BBeenden.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BBeenden.Location = new System.Drawing.Point(433, 3);
            this.BBeenden.Name = "BBeenden";
            this.BBeenden.Size = new System.Drawing.Size(96, 24);
            this.BBeenden.TabIndex = 30;
            this.BBeenden.Text = "Beenden";
            this.BBeenden.UseVisualStyleBackColor = false;
            this.BBeenden.Click += new System.EventHandler(this.BBeenden_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(284, 4);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(96, 24);
            this.btOK.TabIndex = 29;
            this.btOK.Text = "Minimieren";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btConn
            // 
            this.btConn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btConn.Enabled = false;
            this.btConn.Location = new System.Drawing.Point(105, 3);
            this.btConn.Name = "btConn";
            this.btConn.Size = new System.Drawing.Size(96, 24);
            this.btConn.TabIndex = 3;
            this.btConn.Text = "Verbinden";
            this.btConn.UseVisualStyleBackColor = true;
            this.btConn.Click += new System.EventHandler(this.btConn_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSearch.Location = new System.Drawing.Point(3, 3);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(96, 24);
            this.btSearch.TabIndex = 2;
            this.btSearch.Text = "Finden";
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.tabControl1);
            this.tpSettings.Controls.Add(this.panel6);
            this.tpSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Size = new System.Drawing.Size(532, 294);
            this.tpSettings.TabIndex = 1;
            this.tpSettings.Text = "Einstellungen";
            this.tpSettings.UseVisualStyleBackColor = true;
            this.tpSettings.Click += new System.EventHandler(this.tpSettings_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(532, 266);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.btComSystemRefresh);
            this.tabPage1.Controls.Add(this.btComDel);
            this.tabPage1.Controls.Add(this.btComAdd);
            this.tabPage1.Controls.Add(this.btComAppend);
            this.tabPage1.Controls.Add(this.lbPortNamesSystem);
            this.tabPage1.Controls.Add(this.lbPortNamesPreferred);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbAutoconnect);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tabPage1.Size = new System.Drawing.Size(524, 240);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Schnittstellen";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.DimGray;
            this.label15.Location = new System.Drawing.Point(149, 129);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(128, 78);
            this.label15.TabIndex = 1;
            this.label15.Text = "Hinweis: unverständliche \r\nZeichen sind ein \r\nFehler des Betriebs-\r\nsystems ohne " +
                "negative \r\nAuswirkung auf die \r\nFunktion.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Serielle Schnittstellen System";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "System";
            // 
            // btComSystemRefresh
            // 
            this.btComSystemRefresh.Location = new System.Drawing.Point(152, 56);
            this.btComSystemRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.btComSystemRefresh.Name = "btComSystemRefresh";
            this.btComSystemRefresh.Size = new System.Drawing.Size(80, 24);
            this.btComSystemRefresh.TabIndex = 27;
            this.btComSystemRefresh.Text = "Aktualisieren";
            this.btComSystemRefresh.UseVisualStyleBackColor = true;
            this.btComSystemRefresh.Click += new System.EventHandler(this.btComSystemRefresh_Click);
            // 
            // btComDel
            // 
            this.btComDel.Location = new System.Drawing.Point(415, 28);
            this.btComDel.Margin = new System.Windows.Forms.Padding(2);
            this.btComDel.Name = "btComDel";
            this.btComDel.Size = new System.Drawing.Size(80, 24);
            this.btComDel.TabIndex = 26;
            this.btComDel.Text = "Löschen";
            this.btComDel.UseVisualStyleBackColor = true;
            this.btComDel.Click += new System.EventHandler(this.btComDel_Click);
            // 
            // btComAdd
            // 
            this.btComAdd.Image = global::mxLaserForm.Images.add;
            this.btComAdd.Location = new System.Drawing.Point(63, 87);
            this.btComAdd.Margin = new System.Windows.Forms.Padding(2);
            this.btComAdd.Name = "btComAdd";
            this.btComAdd.Size = new System.Drawing.Size(24, 24);
            this.btComAdd.TabIndex = 25;
            this.btComAdd.UseVisualStyleBackColor = true;
            this.btComAdd.Visible = false;
            this.btComAdd.Click += new System.EventHandler(this.btComAdd_Click);
            // 
            // btComAppend
            // 
            this.btComAppend.Location = new System.Drawing.Point(152, 28);
            this.btComAppend.Margin = new System.Windows.Forms.Padding(2);
            this.btComAppend.Name = "btComAppend";
            this.btComAppend.Size = new System.Drawing.Size(123, 24);
            this.btComAppend.TabIndex = 24;
            this.btComAppend.Text = "Übertragen >";
            this.btComAppend.UseVisualStyleBackColor = true;
            this.btComAppend.Click += new System.EventHandler(this.btComAppend_Click);
            // 
            // lbPortNamesSystem
            // 
            this.lbPortNamesSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPortNamesSystem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPortNamesSystem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPortNamesSystem.FormattingEnabled = true;
            this.lbPortNamesSystem.Location = new System.Drawing.Point(6, 28);
            this.lbPortNamesSystem.Name = "lbPortNamesSystem";
            this.lbPortNamesSystem.Size = new System.Drawing.Size(141, 212);
            this.lbPortNamesSystem.TabIndex = 23;
            this.lbPortNamesSystem.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // lbPortNamesPreferred
            // 
            this.lbPortNamesPreferred.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPortNamesPreferred.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbPortNamesPreferred.FormattingEnabled = true;
            this.lbPortNamesPreferred.Location = new System.Drawing.Point(280, 28);
            this.lbPortNamesPreferred.Name = "lbPortNamesPreferred";
            this.lbPortNamesPreferred.Size = new System.Drawing.Size(130, 212);
            this.lbPortNamesPreferred.TabIndex = 22;
            this.lbPortNamesPreferred.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(277, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Favoriten";
            // 
            // cbAutoconnect
            // 
            this.cbAutoconnect.AutoSize = true;
            this.cbAutoconnect.Location = new System.Drawing.Point(413, 129);
            this.cbAutoconnect.Name = "cbAutoconnect";
            this.cbAutoconnect.Size = new System.Drawing.Size(105, 43);
            this.cbAutoconnect.TabIndex = 4;
            this.cbAutoconnect.Text = "Verbindung\r\nautomatisch \r\nwieder herstellen";
            this.cbAutoconnect.UseVisualStyleBackColor = true;
            this.cbAutoconnect.CheckedChanged += new System.EventHandler(this.cbAutoconnect_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.cbUnit);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.btUpLayoutKey);
            this.tabPage2.Controls.Add(this.btDownLayoutKey);
            this.tabPage2.Controls.Add(this.btDelLayoutKey);
            this.tabPage2.Controls.Add(this.btAddLayoutKey);
            this.tabPage2.Controls.Add(this.lbLayoutElement);
            this.tabPage2.Controls.Add(this.lbLayout);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.btRemoveSendKeyLayout);
            this.tabPage2.Controls.Add(this.btAddSendKeyLayout);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.cbSendKeyLayout);
            this.tabPage2.Controls.Add(this.cbTransfer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tabPage2.Size = new System.Drawing.Size(524, 240);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Messwertkonfiguration";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(32, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Basis";
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.Items.AddRange(new object[] {
            "mm",
            "cm",
            "m"});
            this.cbUnit.Location = new System.Drawing.Point(448, 11);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(70, 21);
            this.cbUnit.TabIndex = 29;
            this.cbUnit.SelectedIndexChanged += new System.EventHandler(this.cbUnit_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(335, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(76, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "Einheit wählen";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Datensatz";
            // 
            // btUpLayoutKey
            // 
            this.btUpLayoutKey.Location = new System.Drawing.Point(472, 90);
            this.btUpLayoutKey.Margin = new System.Windows.Forms.Padding(2);
            this.btUpLayoutKey.Name = "btUpLayoutKey";
            this.btUpLayoutKey.Size = new System.Drawing.Size(46, 42);
            this.btUpLayoutKey.TabIndex = 26;
            this.btUpLayoutKey.Text = "nach oben";
            this.btUpLayoutKey.UseVisualStyleBackColor = true;
            this.btUpLayoutKey.Click += new System.EventHandler(this.btUpLayoutKey_Click);
            // 
            // btDownLayoutKey
            // 
            this.btDownLayoutKey.Location = new System.Drawing.Point(472, 136);
            this.btDownLayoutKey.Margin = new System.Windows.Forms.Padding(2);
            this.btDownLayoutKey.Name = "btDownLayoutKey";
            this.btDownLayoutKey.Size = new System.Drawing.Size(46, 42);
            this.btDownLayoutKey.TabIndex = 25;
            this.btDownLayoutKey.Text = "nach unten";
            this.btDownLayoutKey.UseVisualStyleBackColor = true;
            this.btDownLayoutKey.Click += new System.EventHandler(this.btDownLayoutKey_Click);
            // 
            // btDelLayoutKey
            // 
            this.btDelLayoutKey.Location = new System.Drawing.Point(182, 118);
            this.btDelLayoutKey.Margin = new System.Windows.Forms.Padding(2);
            this.btDelLayoutKey.Name = "btDelLayoutKey";
            this.btDelLayoutKey.Size = new System.Drawing.Size(98, 24);
            this.btDelLayoutKey.TabIndex = 24;
            this.btDelLayoutKey.Text = "< Entfernen";
            this.btDelLayoutKey.UseVisualStyleBackColor = true;
            this.btDelLayoutKey.Click += new System.EventHandler(this.btDelLayoutKey_Click);
            // 
            // btAddLayoutKey
            // 
            this.btAddLayoutKey.Location = new System.Drawing.Point(182, 90);
            this.btAddLayoutKey.Margin = new System.Windows.Forms.Padding(2);
            this.btAddLayoutKey.Name = "btAddLayoutKey";
            this.btAddLayoutKey.Size = new System.Drawing.Size(98, 24);
            this.btAddLayoutKey.TabIndex = 23;
            this.btAddLayoutKey.Text = "Übernehmen >";
            this.btAddLayoutKey.UseVisualStyleBackColor = true;
            this.btAddLayoutKey.Click += new System.EventHandler(this.btAddLayoutKey_Click);
            // 
            // lbLayoutElement
            // 
            this.lbLayoutElement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLayoutElement.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbLayoutElement.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbLayoutElement.FormattingEnabled = true;
            this.lbLayoutElement.Location = new System.Drawing.Point(6, 90);
            this.lbLayoutElement.Name = "lbLayoutElement";
            this.lbLayoutElement.Size = new System.Drawing.Size(171, 147);
            this.lbLayoutElement.TabIndex = 22;
            this.lbLayoutElement.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // lbLayout
            // 
            this.lbLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLayout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbLayout.FormattingEnabled = true;
            this.lbLayout.Location = new System.Drawing.Point(285, 90);
            this.lbLayout.Name = "lbLayout";
            this.lbLayout.Size = new System.Drawing.Size(182, 147);
            this.lbLayout.TabIndex = 21;
            this.lbLayout.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 20;
            // 
            // btRemoveSendKeyLayout
            // 
            this.btRemoveSendKeyLayout.Location = new System.Drawing.Point(160, 36);
            this.btRemoveSendKeyLayout.Margin = new System.Windows.Forms.Padding(2);
            this.btRemoveSendKeyLayout.Name = "btRemoveSendKeyLayout";
            this.btRemoveSendKeyLayout.Size = new System.Drawing.Size(63, 24);
            this.btRemoveSendKeyLayout.TabIndex = 19;
            this.btRemoveSendKeyLayout.Text = "Löschen";
            this.btRemoveSendKeyLayout.UseVisualStyleBackColor = true;
            this.btRemoveSendKeyLayout.Click += new System.EventHandler(this.btRemoveSendKeyLayout_Click);
            // 
            // btAddSendKeyLayout
            // 
            this.btAddSendKeyLayout.Location = new System.Drawing.Point(160, 8);
            this.btAddSendKeyLayout.Margin = new System.Windows.Forms.Padding(2);
            this.btAddSendKeyLayout.Name = "btAddSendKeyLayout";
            this.btAddSendKeyLayout.Size = new System.Drawing.Size(63, 24);
            this.btAddSendKeyLayout.TabIndex = 18;
            this.btAddSendKeyLayout.Text = "Neu";
            this.btAddSendKeyLayout.UseVisualStyleBackColor = true;
            this.btAddSendKeyLayout.Click += new System.EventHandler(this.btAddConfig_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Konfiguration";
            // 
            // cbSendKeyLayout
            // 
            this.cbSendKeyLayout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSendKeyLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendKeyLayout.FormattingEnabled = true;
            this.cbSendKeyLayout.Location = new System.Drawing.Point(6, 39);
            this.cbSendKeyLayout.Name = "cbSendKeyLayout";
            this.cbSendKeyLayout.Size = new System.Drawing.Size(149, 21);
            this.cbSendKeyLayout.TabIndex = 16;
            this.cbSendKeyLayout.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbDrawItem);
            this.cbSendKeyLayout.SelectedIndexChanged += new System.EventHandler(this.cbKeyboardLayout_SelectedIndexChanged);
            // 
            // cbTransfer
            // 
            this.cbTransfer.AutoSize = true;
            this.cbTransfer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbTransfer.Location = new System.Drawing.Point(332, 38);
            this.cbTransfer.Name = "cbTransfer";
            this.cbTransfer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbTransfer.Size = new System.Drawing.Size(186, 17);
            this.cbTransfer.TabIndex = 5;
            this.cbTransfer.Text = "Datensatz an Eingabefeld senden";
            this.cbTransfer.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbTransfer.UseVisualStyleBackColor = true;
            this.cbTransfer.CheckedChanged += new System.EventHandler(this.cbTransfer_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label7);
            this.tabPage5.Controls.Add(this.btUpProtocolColumns);
            this.tabPage5.Controls.Add(this.btDownProtocolColumns);
            this.tabPage5.Controls.Add(this.btRemoveProtocolColumn);
            this.tabPage5.Controls.Add(this.btAddProtocolColumn);
            this.tabPage5.Controls.Add(this.lbProtocolColumnDescriptors);
            this.tabPage5.Controls.Add(this.lbProtocolColumns);
            this.tabPage5.Controls.Add(this.label8);
            this.tabPage5.Controls.Add(this.btRemoveProtocolLayout);
            this.tabPage5.Controls.Add(this.btAddProtocolLayout);
            this.tabPage5.Controls.Add(this.label10);
            this.tabPage5.Controls.Add(this.cbProtocolLayout);
            this.tabPage5.Controls.Add(this.cbProtocolData);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(524, 240);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "Protokoll";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(295, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "Spalten";
            // 
            // btUpProtocolColumns
            // 
            this.btUpProtocolColumns.Location = new System.Drawing.Point(473, 95);
            this.btUpProtocolColumns.Margin = new System.Windows.Forms.Padding(2);
            this.btUpProtocolColumns.Name = "btUpProtocolColumns";
            this.btUpProtocolColumns.Size = new System.Drawing.Size(46, 42);
            this.btUpProtocolColumns.TabIndex = 38;
            this.btUpProtocolColumns.Text = "nach \r\noben";
            this.btUpProtocolColumns.UseVisualStyleBackColor = true;
            this.btUpProtocolColumns.Click += new System.EventHandler(this.btUpProtocolColumns_Click);
            // 
            // btDownProtocolColumns
            // 
            this.btDownProtocolColumns.Location = new System.Drawing.Point(473, 141);
            this.btDownProtocolColumns.Margin = new System.Windows.Forms.Padding(2);
            this.btDownProtocolColumns.Name = "btDownProtocolColumns";
            this.btDownProtocolColumns.Size = new System.Drawing.Size(46, 42);
            this.btDownProtocolColumns.TabIndex = 37;
            this.btDownProtocolColumns.Text = "nach\r\nunten";
            this.btDownProtocolColumns.UseVisualStyleBackColor = true;
            this.btDownProtocolColumns.Click += new System.EventHandler(this.btDownProtocolColumns_Click);
            // 
            // btRemoveProtocolColumn
            // 
            this.btRemoveProtocolColumn.Location = new System.Drawing.Point(179, 123);
            this.btRemoveProtocolColumn.Margin = new System.Windows.Forms.Padding(2);
            this.btRemoveProtocolColumn.Name = "btRemoveProtocolColumn";
            this.btRemoveProtocolColumn.Size = new System.Drawing.Size(117, 24);
            this.btRemoveProtocolColumn.TabIndex = 36;
            this.btRemoveProtocolColumn.Text = "< Entfernen";
            this.btRemoveProtocolColumn.UseVisualStyleBackColor = true;
            this.btRemoveProtocolColumn.Click += new System.EventHandler(this.btRemoveProtocolColumn_Click);
            // 
            // btAddProtocolColumn
            // 
            this.btAddProtocolColumn.Location = new System.Drawing.Point(179, 95);
            this.btAddProtocolColumn.Margin = new System.Windows.Forms.Padding(2);
            this.btAddProtocolColumn.Name = "btAddProtocolColumn";
            this.btAddProtocolColumn.Size = new System.Drawing.Size(117, 24);
            this.btAddProtocolColumn.TabIndex = 35;
            this.btAddProtocolColumn.Text = "Übernehmen >";
            this.btAddProtocolColumn.UseVisualStyleBackColor = true;
            this.btAddProtocolColumn.Click += new System.EventHandler(this.btAddProtocolColumn_Click);
            // 
            // lbProtocolColumnDescriptors
            // 
            this.lbProtocolColumnDescriptors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbProtocolColumnDescriptors.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbProtocolColumnDescriptors.FormattingEnabled = true;
            this.lbProtocolColumnDescriptors.Location = new System.Drawing.Point(301, 90);
            this.lbProtocolColumnDescriptors.Name = "lbProtocolColumnDescriptors";
            this.lbProtocolColumnDescriptors.Size = new System.Drawing.Size(167, 147);
            this.lbProtocolColumnDescriptors.TabIndex = 34;
            this.lbProtocolColumnDescriptors.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // lbProtocolColumns
            // 
            this.lbProtocolColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbProtocolColumns.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbProtocolColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbProtocolColumns.FormattingEnabled = true;
            this.lbProtocolColumns.Location = new System.Drawing.Point(6, 90);
            this.lbProtocolColumns.Name = "lbProtocolColumns";
            this.lbProtocolColumns.Size = new System.Drawing.Size(165, 147);
            this.lbProtocolColumns.TabIndex = 33;
            this.lbProtocolColumns.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "Tabelle";
            // 
            // btRemoveProtocolLayout
            // 
            this.btRemoveProtocolLayout.Location = new System.Drawing.Point(179, 35);
            this.btRemoveProtocolLayout.Margin = new System.Windows.Forms.Padding(2);
            this.btRemoveProtocolLayout.Name = "btRemoveProtocolLayout";
            this.btRemoveProtocolLayout.Size = new System.Drawing.Size(63, 24);
            this.btRemoveProtocolLayout.TabIndex = 31;
            this.btRemoveProtocolLayout.Text = "Löschen";
            this.btRemoveProtocolLayout.UseVisualStyleBackColor = true;
            this.btRemoveProtocolLayout.Click += new System.EventHandler(this.btRemoveProtocolLayout_Click);
            // 
            // btAddProtocolLayout
            // 
            this.btAddProtocolLayout.Location = new System.Drawing.Point(179, 7);
            this.btAddProtocolLayout.Margin = new System.Windows.Forms.Padding(2);
            this.btAddProtocolLayout.Name = "btAddProtocolLayout";
            this.btAddProtocolLayout.Size = new System.Drawing.Size(63, 24);
            this.btAddProtocolLayout.TabIndex = 30;
            this.btAddProtocolLayout.Text = "Neu";
            this.btAddProtocolLayout.UseVisualStyleBackColor = true;
            this.btAddProtocolLayout.Click += new System.EventHandler(this.btAddProtocolLayout_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Konfiguration";
            // 
            // cbProtocolLayout
            // 
            this.cbProtocolLayout.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbProtocolLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocolLayout.FormattingEnabled = true;
            this.cbProtocolLayout.Location = new System.Drawing.Point(9, 38);
            this.cbProtocolLayout.Name = "cbProtocolLayout";
            this.cbProtocolLayout.Size = new System.Drawing.Size(165, 21);
            this.cbProtocolLayout.TabIndex = 28;
            this.cbProtocolLayout.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbDrawItem);
            this.cbProtocolLayout.SelectedIndexChanged += new System.EventHandler(this.cbProtocolLayout_SelectedIndexChanged);
            // 
            // cbProtocolData
            // 
            this.cbProtocolData.AutoSize = true;
            this.cbProtocolData.Location = new System.Drawing.Point(394, 28);
            this.cbProtocolData.Name = "cbProtocolData";
            this.cbProtocolData.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbProtocolData.Size = new System.Drawing.Size(121, 17);
            this.cbProtocolData.TabIndex = 0;
            this.cbProtocolData.Text = "Daten protokollieren";
            this.cbProtocolData.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btApplySettings);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 266);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(532, 28);
            this.panel6.TabIndex = 6;
            // 
            // btApplySettings
            // 
            this.btApplySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btApplySettings.Location = new System.Drawing.Point(432, 3);
            this.btApplySettings.Name = "btApplySettings";
            this.btApplySettings.Size = new System.Drawing.Size(96, 24);
            this.btApplySettings.TabIndex = 0;
            this.btApplySettings.Text = "Übernehmen";
            this.btApplySettings.UseVisualStyleBackColor = true;
            this.btApplySettings.Click += new System.EventHandler(this.btApplySettings_Click);
            // 
            // tpProtocol
            // 
            this.tpProtocol.Controls.Add(this.panel8);
            this.tpProtocol.Controls.Add(this.panel7);
            this.tpProtocol.Location = new System.Drawing.Point(4, 22);
            this.tpProtocol.Name = "tpProtocol";
            this.tpProtocol.Size = new System.Drawing.Size(532, 294);
            this.tpProtocol.TabIndex = 3;
            this.tpProtocol.Text = "Protokoll";
            this.tpProtocol.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tcProtocol);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(532, 261);
            this.panel8.TabIndex = 1;
            // 
            // tcProtocol
            // 
            this.tcProtocol.Controls.Add(this.tpProtocolData);
            this.tcProtocol.Controls.Add(this.tpConsole);
            this.tcProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProtocol.Location = new System.Drawing.Point(0, 0);
            this.tcProtocol.Margin = new System.Windows.Forms.Padding(0);
            this.tcProtocol.Name = "tcProtocol";
            this.tcProtocol.SelectedIndex = 0;
            this.tcProtocol.Size = new System.Drawing.Size(532, 261);
            this.tcProtocol.TabIndex = 21;
            // 
            // tpProtocolData
            // 
            this.tpProtocolData.Controls.Add(this.lvProtocolData);
            this.tpProtocolData.Location = new System.Drawing.Point(4, 22);
            this.tpProtocolData.Name = "tpProtocolData";
            this.tpProtocolData.Size = new System.Drawing.Size(524, 235);
            this.tpProtocolData.TabIndex = 0;
            this.tpProtocolData.Text = "Daten";
            this.tpProtocolData.UseVisualStyleBackColor = true;
            // 
            // lvProtocolData
            // 
            this.lvProtocolData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvProtocolData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvProtocolData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProtocolData.Location = new System.Drawing.Point(0, 0);
            this.lvProtocolData.Margin = new System.Windows.Forms.Padding(0);
            this.lvProtocolData.Name = "lvProtocolData";
            this.lvProtocolData.Size = new System.Drawing.Size(524, 235);
            this.lvProtocolData.TabIndex = 0;
            this.lvProtocolData.UseCompatibleStateImageBehavior = false;
            this.lvProtocolData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Zeit";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Daten";
            // 
            // tpConsole
            // 
            this.tpConsole.Controls.Add(this.lvProtocolMessage);
            this.tpConsole.Location = new System.Drawing.Point(4, 22);
            this.tpConsole.Name = "tpConsole";
            this.tpConsole.Size = new System.Drawing.Size(524, 235);
            this.tpConsole.TabIndex = 1;
            this.tpConsole.Text = "Meldungen";
            this.tpConsole.UseVisualStyleBackColor = true;
            // 
            // lvProtocolMessage
            // 
            this.lvProtocolMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvProtocolMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.time,
            this.device,
            this.message,
            this.type});
            this.lvProtocolMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvProtocolMessage.Location = new System.Drawing.Point(0, 0);
            this.lvProtocolMessage.Name = "lvProtocolMessage";
            this.lvProtocolMessage.Size = new System.Drawing.Size(524, 235);
            this.lvProtocolMessage.SmallImageList = this.ilProtocolMessagesSmall;
            this.lvProtocolMessage.TabIndex = 1;
            this.lvProtocolMessage.UseCompatibleStateImageBehavior = false;
            this.lvProtocolMessage.View = System.Windows.Forms.View.Details;
            // 
            // time
            // 
            this.time.Text = "Zeit";
            // 
            // device
            // 
            this.device.Text = "Port";
            // 
            // message
            // 
            this.message.Text = "Nachricht";
            this.message.Width = 320;
            // 
            // type
            // 
            this.type.Text = "Typ";
            // 
            // ilProtocolMessagesSmall
            // 
            this.ilProtocolMessagesSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilProtocolMessagesSmall.ImageStream")));
            this.ilProtocolMessagesSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilProtocolMessagesSmall.Images.SetKeyName(0, "error.png");
            this.ilProtocolMessagesSmall.Images.SetKeyName(1, "message.png");
            this.ilProtocolMessagesSmall.Images.SetKeyName(2, "success.png");
            this.ilProtocolMessagesSmall.Images.SetKeyName(3, "command.png");
            this.ilProtocolMessagesSmall.Images.SetKeyName(4, "status.png");
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btProtocolSave);
            this.panel7.Controls.Add(this.btProtocolClear);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 261);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(532, 33);
            this.panel7.TabIndex = 0;
            // 
            // btProtocolSave
            // 
            this.btProtocolSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btProtocolSave.Location = new System.Drawing.Point(328, 4);
            this.btProtocolSave.Name = "btProtocolSave";
            this.btProtocolSave.Size = new System.Drawing.Size(96, 24);
            this.btProtocolSave.TabIndex = 3;
            this.btProtocolSave.Text = "Speichern";
            this.btProtocolSave.UseVisualStyleBackColor = true;
            this.btProtocolSave.Click += new System.EventHandler(this.btProtocolSave_Click);
            // 
            // btProtocolClear
            // 
            this.btProtocolClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btProtocolClear.Location = new System.Drawing.Point(430, 4);
            this.btProtocolClear.Name = "btProtocolClear";
            this.btProtocolClear.Size = new System.Drawing.Size(96, 24);
            this.btProtocolClear.TabIndex = 2;
            this.btProtocolClear.Text = "Löschen";
            this.btProtocolClear.UseVisualStyleBackColor = true;
            this.btProtocolClear.Click += new System.EventHandler(this.btDataClear_Click);
            // 
            // tpFunction
            // 
            this.tpFunction.Controls.Add(this.panel3);
            this.tpFunction.Location = new System.Drawing.Point(4, 22);
            this.tpFunction.Name = "tpFunction";
            this.tpFunction.Size = new System.Drawing.Size(532, 294);
            this.tpFunction.TabIndex = 4;
            this.tpFunction.Text = "Steuerung";
            this.tpFunction.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(532, 294);
            this.panel3.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(532, 294);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.nudAngleVertical);
            this.tabPage6.Controls.Add(this.nudAngleHorizontal);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Controls.Add(this.label20);
            this.tabPage6.Controls.Add(this.rbRotRelative);
            this.tabPage6.Controls.Add(this.rbRotAbsolute);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.label16);
            this.tabPage6.Controls.Add(this.label9);
            this.tabPage6.Controls.Add(this.btSend);
            this.tabPage6.Controls.Add(this.nudS);
            this.tabPage6.Controls.Add(this.nudM);
            this.tabPage6.Controls.Add(this.nudH);
            this.tabPage6.Controls.Add(this.cbSendInterval);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.tbCommand);
            this.tabPage6.Controls.Add(this.btCommandAdd);
            this.tabPage6.Controls.Add(this.lbCommands);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tabPage6.Size = new System.Drawing.Size(524, 268);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Befehle senden";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(489, 201);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(11, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "°";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(489, 175);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 13);
            this.label23.TabIndex = 47;
            this.label23.Text = "°";
            // 
            // nudAngleVertical
            // 
            this.nudAngleVertical.Enabled = false;
            this.nudAngleVertical.Location = new System.Drawing.Point(430, 199);
            this.nudAngleVertical.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudAngleVertical.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.nudAngleVertical.Name = "nudAngleVertical";
            this.nudAngleVertical.Size = new System.Drawing.Size(59, 20);
            this.nudAngleVertical.TabIndex = 46;
            this.nudAngleVertical.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudAngleHorizontal
            // 
            this.nudAngleHorizontal.Enabled = false;
            this.nudAngleHorizontal.Location = new System.Drawing.Point(430, 173);
            this.nudAngleHorizontal.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudAngleHorizontal.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.nudAngleHorizontal.Name = "nudAngleHorizontal";
            this.nudAngleHorizontal.Size = new System.Drawing.Size(59, 20);
            this.nudAngleHorizontal.TabIndex = 45;
            this.nudAngleHorizontal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(367, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 13);
            this.label22.TabIndex = 44;
            this.label22.Text = "vertikal";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(367, 175);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(52, 13);
            this.label21.TabIndex = 43;
            this.label21.Text = "horizontal";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(367, 124);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(44, 13);
            this.label20.TabIndex = 42;
            this.label20.Text = "Position";
            // 
            // rbRotRelative
            // 
            this.rbRotRelative.AutoSize = true;
            this.rbRotRelative.Enabled = false;
            this.rbRotRelative.Location = new System.Drawing.Point(430, 145);
            this.rbRotRelative.Name = "rbRotRelative";
            this.rbRotRelative.Size = new System.Drawing.Size(53, 17);
            this.rbRotRelative.TabIndex = 41;
            this.rbRotRelative.Text = "relativ";
            this.rbRotRelative.UseVisualStyleBackColor = true;
            // 
            // rbRotAbsolute
            // 
            this.rbRotAbsolute.AutoSize = true;
            this.rbRotAbsolute.Checked = true;
            this.rbRotAbsolute.Enabled = false;
            this.rbRotAbsolute.Location = new System.Drawing.Point(430, 122);
            this.rbRotAbsolute.Name = "rbRotAbsolute";
            this.rbRotAbsolute.Size = new System.Drawing.Size(59, 17);
            this.rbRotAbsolute.TabIndex = 40;
            this.rbRotAbsolute.TabStop = true;
            this.rbRotAbsolute.Text = "absolut";
            this.rbRotAbsolute.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(230, 124);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 13);
            this.label19.TabIndex = 39;
            this.label19.Text = "Rotationseinstellung:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(367, 57);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 38;
            this.label18.Text = "Sekunden";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(367, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 37;
            this.label17.Text = "Minuten";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(230, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(97, 13);
            this.label16.TabIndex = 36;
            this.label16.Text = "Intervalleinstellung:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(367, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Stunden";
            // 
            // btSend
            // 
            this.btSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSend.Enabled = false;
            this.btSend.Location = new System.Drawing.Point(422, 240);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(96, 23);
            this.btSend.TabIndex = 34;
            this.btSend.Text = "Senden";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // nudS
            // 
            this.nudS.Location = new System.Drawing.Point(450, 55);
            this.nudS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudS.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudS.Name = "nudS";
            this.nudS.Size = new System.Drawing.Size(39, 20);
            this.nudS.TabIndex = 33;
            this.nudS.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // nudM
            // 
            this.nudM.Location = new System.Drawing.Point(450, 29);
            this.nudM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudM.Name = "nudM";
            this.nudM.Size = new System.Drawing.Size(39, 20);
            this.nudM.TabIndex = 32;
            // 
            // nudH
            // 
            this.nudH.Location = new System.Drawing.Point(450, 3);
            this.nudH.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudH.Name = "nudH";
            this.nudH.Size = new System.Drawing.Size(39, 20);
            this.nudH.TabIndex = 31;
            // 
            // cbSendInterval
            // 
            this.cbSendInterval.AutoSize = true;
            this.cbSendInterval.Location = new System.Drawing.Point(370, 81);
            this.cbSendInterval.Name = "cbSendInterval";
            this.cbSendInterval.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbSendInterval.Size = new System.Drawing.Size(119, 17);
            this.cbSendInterval.TabIndex = 29;
            this.cbSendInterval.Text = "Intervall verwenden";
            this.cbSendInterval.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 28;
            this.label11.Text = "Befehle";
            // 
            // tbCommand
            // 
            this.tbCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCommand.Location = new System.Drawing.Point(6, 242);
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.Size = new System.Drawing.Size(410, 20);
            this.tbCommand.TabIndex = 27;
            // 
            // btCommandAdd
            // 
            this.btCommandAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCommandAdd.Location = new System.Drawing.Point(6, 212);
            this.btCommandAdd.Name = "btCommandAdd";
            this.btCommandAdd.Size = new System.Drawing.Size(142, 24);
            this.btCommandAdd.TabIndex = 25;
            this.btCommandAdd.Text = "Befehl übernehmen";
            this.btCommandAdd.UseVisualStyleBackColor = true;
            this.btCommandAdd.Click += new System.EventHandler(this.btCommandAdd_Click);
            // 
            // lbCommands
            // 
            this.lbCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCommands.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbCommands.FormattingEnabled = true;
            this.lbCommands.Location = new System.Drawing.Point(6, 21);
            this.lbCommands.Name = "lbCommands";
            this.lbCommands.Size = new System.Drawing.Size(212, 186);
            this.lbCommands.TabIndex = 24;
            this.lbCommands.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbDrawItem);
            this.lbCommands.SelectedValueChanged += new System.EventHandler(this.lbCommands_SelectedValueChanged);
            this.lbCommands.DoubleClick += new System.EventHandler(this.lbCommands_DoubleClick);
            // 
            // SD
            // 
            this.SD.DefaultExt = "csv";
            this.SD.FileName = "protokoll";
            this.SD.Filter = "Csv-Dateien (*.csv)|*.csv|Excel-Datei (*.xls)|*.xls";
            this.SD.Title = "Protokoll speichern...";
            // 
            // TAutoConnect
            // 
            this.TAutoConnect.Tick += new System.EventHandler(this.TAutoConnect_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 6);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.Size = new System.Drawing.Size(540, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 1;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(39, 17);
            this.statusLabel.Text = "Status";
            // 
            // statusBar
            // 
            this.statusBar.Margin = new System.Windows.Forms.Padding(12, 3, 1, 3);
            this.statusBar.MarqueeAnimationSpeed = 50;
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(100, 16);
            this.statusBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.statusBar.Visible = false;
            this.statusBar.Click += new System.EventHandler(this.statusBar_Click);
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.statusStrip);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(2, 322);
            this.panelStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(540, 28);
            this.panelStatus.TabIndex = 2;
            // 
            // LaserDevicesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 352);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.panelStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 390);
            this.Name = "LaserDevicesForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Laser-Steuerung";
            this.Activated += new System.EventHandler(this.LaserDevicesForm_Activated);
            this.Deactivate += new System.EventHandler(this.LaserDevicesForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LaserDevicesForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LaserDevicesForm_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.LaserDevicesForm_VisibleChanged);
            this.tcMain.ResumeLayout(false);
            this.tpDevices.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.tpProtocol.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tcProtocol.ResumeLayout(false);
            this.tpProtocolData.ResumeLayout(false);
            this.tpConsole.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tpFunction.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngleVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAngleHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudH)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpDevices;
        private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.ImageList ilDevicesLarge;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.ColumnHeader device_name;
        private System.Windows.Forms.ColumnHeader device_port;
        private System.Windows.Forms.ImageList ilDevicesSmall;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btApplySettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BBeenden;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btConn;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TabPage tpProtocol;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btProtocolClear;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar statusBar;
        private System.Windows.Forms.TabPage tpFunction;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btComSystemRefresh;
        private System.Windows.Forms.Button btComDel;
        private System.Windows.Forms.Button btComAdd;
        private System.Windows.Forms.Button btComAppend;
        private System.Windows.Forms.ListBox lbPortNamesSystem;
        private System.Windows.Forms.ListBox lbPortNamesPreferred;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbAutoconnect;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox cbTransfer;
        private System.Windows.Forms.Button btRemoveSendKeyLayout;
        private System.Windows.Forms.Button btAddSendKeyLayout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSendKeyLayout;
        private System.Windows.Forms.Button btUpLayoutKey;
        private System.Windows.Forms.Button btDownLayoutKey;
        private System.Windows.Forms.Button btDelLayoutKey;
        private System.Windows.Forms.Button btAddLayoutKey;
        private System.Windows.Forms.ListBox lbLayoutElement;
        private System.Windows.Forms.ListBox lbLayout;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tcProtocol;
        private System.Windows.Forms.TabPage tpProtocolData;
        private System.Windows.Forms.TabPage tpConsole;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView lvProtocolData;
        private System.Windows.Forms.CheckBox cbProtocolData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btUpProtocolColumns;
        private System.Windows.Forms.Button btDownProtocolColumns;
        private System.Windows.Forms.Button btRemoveProtocolColumn;
        private System.Windows.Forms.Button btAddProtocolColumn;
        private System.Windows.Forms.ListBox lbProtocolColumnDescriptors;
        private System.Windows.Forms.ListBox lbProtocolColumns;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btRemoveProtocolLayout;
        private System.Windows.Forms.Button btAddProtocolLayout;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbProtocolLayout;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbCommand;
        private System.Windows.Forms.Button btCommandAdd;
        private System.Windows.Forms.ListBox lbCommands;
        private System.Windows.Forms.CheckBox cbSendInterval;
        private System.Windows.Forms.NumericUpDown nudH;
        private System.Windows.Forms.NumericUpDown nudS;
        private System.Windows.Forms.NumericUpDown nudM;
        private System.Windows.Forms.Button btSend;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListView lvProtocolMessage;
        private System.Windows.Forms.ColumnHeader time;
        private System.Windows.Forms.ColumnHeader device;
        private System.Windows.Forms.ColumnHeader message;
        private System.Windows.Forms.ColumnHeader type;
        private System.Windows.Forms.SaveFileDialog SD;
        private System.Windows.Forms.Button btProtocolSave;
        private System.Windows.Forms.ImageList ilProtocolMessagesSmall;
        private System.Windows.Forms.Timer TAutoConnect;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labello;
        private System.Windows.Forms.ComboBox cbDevicesType;
        private System.Windows.Forms.Button btStart3DDistoApp;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ColumnHeader device_number;
        private System.Windows.Forms.ColumnHeader device_type;
        private System.Windows.Forms.ColumnHeader device_update_time;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown nudAngleVertical;
        private System.Windows.Forms.NumericUpDown nudAngleHorizontal;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rbRotRelative;
        private System.Windows.Forms.RadioButton rbRotAbsolute;
        private System.Windows.Forms.Label label19;


    }
}
