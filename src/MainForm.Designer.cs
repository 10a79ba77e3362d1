namespace FendeZo
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the window's controls, lays them out and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowsePath = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.radioLanvalia = new System.Windows.Forms.RadioButton();
            this.radioCloudBackup = new System.Windows.Forms.RadioButton();
            this.btnUnzipBackup = new System.Windows.Forms.Button();
            this.progressUnzip = new System.Windows.Forms.ProgressBar();
            this.lblUnzipPercentage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLic = new System.Windows.Forms.TextBox();
            this.lblIdentificationName = new System.Windows.Forms.Label();
            this.txtIdentificationName = new System.Windows.Forms.TextBox();
            this.lblIdentificationAddress = new System.Windows.Forms.Label();
            this.txtIdentificationAddress = new System.Windows.Forms.RichTextBox();
            this.groupModules = new System.Windows.Forms.GroupBox();
            this.btnReadPointOfSalesControl = new System.Windows.Forms.Button();
            this.btnReadCaisse = new System.Windows.Forms.Button();
            this.btnReadSysConf = new System.Windows.Forms.Button();
            this.btnReadClientAccount = new System.Windows.Forms.Button();
            this.btnReadAccountingInterface = new System.Windows.Forms.Button();
            this.btnReadBarInterface = new System.Windows.Forms.Button();
            this.btnReadEft = new System.Windows.Forms.Button();
            this.btnHotelInterface = new System.Windows.Forms.Button();
            this.btnReadTimeAttendance = new System.Windows.Forms.Button();
            this.btnReadDelivery = new System.Windows.Forms.Button();
            this.btnReadRental = new System.Windows.Forms.Button();
            this.btnReadReservation = new System.Windows.Forms.Button();
            this.btnReadInventairePos = new System.Windows.Forms.Button();
            this.btnReadInventory = new System.Windows.Forms.Button();
            this.btnReadWebConnect = new System.Windows.Forms.Button();
            this.btnReadCorporate = new System.Windows.Forms.Button();
            this.btnReadBaseItem = new System.Windows.Forms.Button();
            this.btnReloadAllConfig = new System.Windows.Forms.Button();
            this.btnSingleConfig = new System.Windows.Forms.Button();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.checkUsedOnly = new System.Windows.Forms.CheckBox();
            this.checkNoLicenseManager = new System.Windows.Forms.CheckBox();
            this.checkNoColor = new System.Windows.Forms.CheckBox();
            this.checkIgnoreDeletedItems = new System.Windows.Forms.CheckBox();
            this.dgvConfig = new System.Windows.Forms.DataGridView();
            this.ConfigModule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConfigName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConfigValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBaseItem = new System.Windows.Forms.DataGridView();
            this.itemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.secondDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.division = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nbMeal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.service = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.available = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onReport = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onReadings = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mixNMatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.largeMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.promptQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useCounters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarkByQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beatTheClock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.redMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.driverResume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.round = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printFullSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inventoryLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.package = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holdNFire = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barOrderLive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kdsFollow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.couponCloud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enforcePrintoutRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onlyPrintoutRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupCompilation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblConfigurationSummary = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.pathBrowseDiag = new System.Windows.Forms.FolderBrowserDialog();
            this.openCloudBackupZip = new System.Windows.Forms.OpenFileDialog();
            this.backgroundProgressLicense = new System.ComponentModel.BackgroundWorker();
            this.groupModules.SuspendLayout();
            this.groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBaseItem)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 17);
            this.label1.Text = "Lanvalia Folder Path";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(135, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(420, 23);
            this.txtPath.TabIndex = 0;
            // 
            // btnBrowsePath
            // 
            this.btnBrowsePath.Location = new System.Drawing.Point(561, 11);
            this.btnBrowsePath.Name = "btnBrowsePath";
            this.btnBrowsePath.Size = new System.Drawing.Size(30, 25);
            this.btnBrowsePath.TabIndex = 1;
            this.btnBrowsePath.Text = "...";
            this.btnBrowsePath.Click += new System.EventHandler(this.btnBrowsePath_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(597, 11);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 25);
            this.btnRead.TabIndex = 2;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // radioLanvalia
            // 
            this.radioLanvalia.Checked = true;
            this.radioLanvalia.Location = new System.Drawing.Point(135, 42);
            this.radioLanvalia.Name = "radioLanvalia";
            this.radioLanvalia.Size = new System.Drawing.Size(115, 21);
            this.radioLanvalia.TabIndex = 3;
            this.radioLanvalia.Text = "Lanvalia Folder";
            this.radioLanvalia.CheckedChanged += new System.EventHandler(this.radioLanvalia_CheckedChanged);
            // 
            // radioCloudBackup
            // 
            this.radioCloudBackup.Location = new System.Drawing.Point(255, 42);
            this.radioCloudBackup.Name = "radioCloudBackup";
            this.radioCloudBackup.Size = new System.Drawing.Size(105, 21);
            this.radioCloudBackup.TabIndex = 4;
            this.radioCloudBackup.Text = "Cloud Backup";
            this.radioCloudBackup.CheckedChanged += new System.EventHandler(this.radioCloudBackup_CheckedChanged);
            // 
            // btnUnzipBackup
            // 
            this.btnUnzipBackup.Enabled = false;
            this.btnUnzipBackup.Location = new System.Drawing.Point(365, 40);
            this.btnUnzipBackup.Name = "btnUnzipBackup";
            this.btnUnzipBackup.Size = new System.Drawing.Size(100, 25);
            this.btnUnzipBackup.TabIndex = 5;
            this.btnUnzipBackup.Text = "Unzip Backup";
            this.btnUnzipBackup.Click += new System.EventHandler(this.btnUnzipBackup_Click);
            // 
            // progressUnzip
            // 
            this.progressUnzip.Visible = false;
            this.progressUnzip.Location = new System.Drawing.Point(471, 42);
            this.progressUnzip.Name = "progressUnzip";
            this.progressUnzip.Size = new System.Drawing.Size(150, 21);
            this.progressUnzip.TabIndex = 6;
            // 
            // lblUnzipPercentage
            // 
            this.lblUnzipPercentage.Visible = false;
            this.lblUnzipPercentage.Location = new System.Drawing.Point(627, 45);
            this.lblUnzipPercentage.Name = "lblUnzipPercentage";
            this.lblUnzipPercentage.Size = new System.Drawing.Size(45, 17);
            this.lblUnzipPercentage.Text = "0%";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 17);
            this.label2.Text = "License";
            // 
            // txtLic
            // 
            this.txtLic.ReadOnly = true;
            this.txtLic.Location = new System.Drawing.Point(135, 72);
            this.txtLic.Name = "txtLic";
            this.txtLic.Size = new System.Drawing.Size(150, 23);
            this.txtLic.TabIndex = 7;
            // 
            // lblIdentificationName
            // 
            this.lblIdentificationName.Location = new System.Drawing.Point(12, 104);
            this.lblIdentificationName.Name = "lblIdentificationName";
            this.lblIdentificationName.Size = new System.Drawing.Size(120, 17);
            this.lblIdentificationName.Text = "Merchant";
            // 
            // txtIdentificationName
            // 
            this.txtIdentificationName.Location = new System.Drawing.Point(135, 101);
            this.txtIdentificationName.Name = "txtIdentificationName";
            this.txtIdentificationName.Size = new System.Drawing.Size(537, 23);
            this.txtIdentificationName.TabIndex = 8;
            // 
            // lblIdentificationAddress
            // 
            this.lblIdentificationAddress.Location = new System.Drawing.Point(12, 133);
            this.lblIdentificationAddress.Name = "lblIdentificationAddress";
            this.lblIdentificationAddress.Size = new System.Drawing.Size(120, 17);
            this.lblIdentificationAddress.Text = "Address";
            // 
            // txtIdentificationAddress
            // 
            this.txtIdentificationAddress.Location = new System.Drawing.Point(135, 130);
            this.txtIdentificationAddress.Name = "txtIdentificationAddress";
            this.txtIdentificationAddress.Size = new System.Drawing.Size(537, 56);
            this.txtIdentificationAddress.TabIndex = 9;
            // 
            // groupModules
            // 
            this.groupModules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupModules.Controls.Add(this.btnReadPointOfSalesControl);
            this.groupModules.Controls.Add(this.btnReadCaisse);
            this.groupModules.Controls.Add(this.btnReadSysConf);
            this.groupModules.Controls.Add(this.btnReadClientAccount);
            this.groupModules.Controls.Add(this.btnReadAccountingInterface);
            this.groupModules.Controls.Add(this.btnReadBarInterface);
            this.groupModules.Controls.Add(this.btnReadEft);
            this.groupModules.Controls.Add(this.btnHotelInterface);
            this.groupModules.Controls.Add(this.btnReadTimeAttendance);
            this.groupModules.Controls.Add(this.btnReadDelivery);
            this.groupModules.Controls.Add(this.btnReadRental);
            this.groupModules.Controls.Add(this.btnReadReservation);
            this.groupModules.Controls.Add(this.btnReadInventairePos);
            this.groupModules.Controls.Add(this.btnReadInventory);
            this.groupModules.Controls.Add(this.btnReadWebConnect);
            this.groupModules.Controls.Add(this.btnReadCorporate);
            this.groupModules.Controls.Add(this.btnReadBaseItem);
            this.groupModules.Controls.Add(this.btnReloadAllConfig);
            this.groupModules.Controls.Add(this.btnSingleConfig);
            this.groupModules.Enabled = false;
            this.groupModules.Location = new System.Drawing.Point(12, 196);
            this.groupModules.Name = "groupModules";
            this.groupModules.Size = new System.Drawing.Size(180, 548);
            this.groupModules.TabIndex = 10;
            this.groupModules.Text = "Modules";
            // 
            // btnReadPointOfSalesControl
            // 
            this.btnReadPointOfSalesControl.Location = new System.Drawing.Point(8, 22);
            this.btnReadPointOfSalesControl.Name = "btnReadPointOfSalesControl";
            this.btnReadPointOfSalesControl.Size = new System.Drawing.Size(164, 25);
            this.btnReadPointOfSalesControl.TabIndex = 11;
            this.btnReadPointOfSalesControl.Text = "Point Of Sales Control";
            this.btnReadPointOfSalesControl.Click += new System.EventHandler(this.btnReadPointOfSalesControl_Click);
            // 
            // btnReadCaisse
            // 
            this.btnReadCaisse.Location = new System.Drawing.Point(8, 49);
            this.btnReadCaisse.Name = "btnReadCaisse";
            this.btnReadCaisse.Size = new System.Drawing.Size(164, 25);
            this.btnReadCaisse.TabIndex = 12;
            this.btnReadCaisse.Text = "Workstations";
            this.btnReadCaisse.Click += new System.EventHandler(this.btnReadCaisse_Click);
            // 
            // btnReadSysConf
            // 
            this.btnReadSysConf.Location = new System.Drawing.Point(8, 76);
            this.btnReadSysConf.Name = "btnReadSysConf";
            this.btnReadSysConf.Size = new System.Drawing.Size(164, 25);
            this.btnReadSysConf.TabIndex = 13;
            this.btnReadSysConf.Text = "System Config";
            this.btnReadSysConf.Click += new System.EventHandler(this.btnReadSysConf_Click);
            // 
            // btnReadClientAccount
            // 
            this.btnReadClientAccount.Location = new System.Drawing.Point(8, 103);
            this.btnReadClientAccount.Name = "btnReadClientAccount";
            this.btnReadClientAccount.Size = new System.Drawing.Size(164, 25);
            this.btnReadClientAccount.TabIndex = 14;
            this.btnReadClientAccount.Text = "Client Account";
            this.btnReadClientAccount.Click += new System.EventHandler(this.btnReadClientAccount_Click);
            // 
            // btnReadAccountingInterface
            // 
            this.btnReadAccountingInterface.Location = new System.Drawing.Point(8, 130);
            this.btnReadAccountingInterface.Name = "btnReadAccountingInterface";
            this.btnReadAccountingInterface.Size = new System.Drawing.Size(164, 25);
            this.btnReadAccountingInterface.TabIndex = 15;
            this.btnReadAccountingInterface.Text = "Accounting Interface";
            this.btnReadAccountingInterface.Click += new System.EventHandler(this.btnReadAccountingInterface_Click);
            // 
            // btnReadBarInterface
            // 
            this.btnReadBarInterface.Location = new System.Drawing.Point(8, 157);
            this.btnReadBarInterface.Name = "btnReadBarInterface";
            this.btnReadBarInterface.Size = new System.Drawing.Size(164, 25);
            this.btnReadBarInterface.TabIndex = 16;
            this.btnReadBarInterface.Text = "Bar Interface";
            this.btnReadBarInterface.Click += new System.EventHandler(this.btnReadBarInterface_Click);
            // 
            // btnReadEft
            // 
            this.btnReadEft.Location = new System.Drawing.Point(8, 184);
            this.btnReadEft.Name = "btnReadEft";
            this.btnReadEft.Size = new System.Drawing.Size(164, 25);
            this.btnReadEft.TabIndex = 17;
            this.btnReadEft.Text = "EFT";
            this.btnReadEft.Click += new System.EventHandler(this.btnReadEft_Click);
            // 
            // btnHotelInterface
            // 
            this.btnHotelInterface.Location = new System.Drawing.Point(8, 211);
            this.btnHotelInterface.Name = "btnHotelInterface";
            this.btnHotelInterface.Size = new System.Drawing.Size(164, 25);
            this.btnHotelInterface.TabIndex = 18;
            this.btnHotelInterface.Text = "Hotel Interface";
            this.btnHotelInterface.Click += new System.EventHandler(this.btnHotelInterface_Click);
            // 
            // btnReadTimeAttendance
            // 
            this.btnReadTimeAttendance.Location = new System.Drawing.Point(8, 238);
            this.btnReadTimeAttendance.Name = "btnReadTimeAttendance";
            this.btnReadTimeAttendance.Size = new System.Drawing.Size(164, 25);
            this.btnReadTimeAttendance.TabIndex = 19;
            this.btnReadTimeAttendance.Text = "Time Attendance";
            this.btnReadTimeAttendance.Click += new System.EventHandler(this.btnReadTimeAttendance_Click);
            // 
            // btnReadDelivery
            // 
            this.btnReadDelivery.Location = new System.Drawing.Point(8, 265);
            this.btnReadDelivery.Name = "btnReadDelivery";
            this.btnReadDelivery.Size = new System.Drawing.Size(164, 25);
            this.btnReadDelivery.TabIndex = 20;
            this.btnReadDelivery.Text = "Delivery";
            this.btnReadDelivery.Click += new System.EventHandler(this.btnReadDelivery_Click);
            // 
            // btnReadRental
            // 
            this.btnReadRental.Location = new System.Drawing.Point(8, 292);
            this.btnReadRental.Name = "btnReadRental";
            this.btnReadRental.Size = new System.Drawing.Size(164, 25);
            this.btnReadRental.TabIndex = 21;
            this.btnReadRental.Text = "Rental";
            this.btnReadRental.Click += new System.EventHandler(this.btnReadRental_Click);
            // 
            // btnReadReservation
            // 
            this.btnReadReservation.Location = new System.Drawing.Point(8, 319);
            this.btnReadReservation.Name = "btnReadReservation";
            this.btnReadReservation.Size = new System.Drawing.Size(164, 25);
            this.btnReadReservation.TabIndex = 22;
            this.btnReadReservation.Text = "Reservation";
            this.btnReadReservation.Click += new System.EventHandler(this.btnReadReservation_Click);
            // 
            // btnReadInventairePos
            // 
            this.btnReadInventairePos.Location = new System.Drawing.Point(8, 346);
            this.btnReadInventairePos.Name = "btnReadInventairePos";
            this.btnReadInventairePos.Size = new System.Drawing.Size(164, 25);
            this.btnReadInventairePos.TabIndex = 23;
            this.btnReadInventairePos.Text = "POS Inventory";
            this.btnReadInventairePos.Click += new System.EventHandler(this.btnReadInventairePos_Click);
            // 
            // btnReadInventory
            // 
            this.btnReadInventory.Location = new System.Drawing.Point(8, 373);
            this.btnReadInventory.Name = "btnReadInventory";
            this.btnReadInventory.Size = new System.Drawing.Size(164, 25);
            this.btnReadInventory.TabIndex = 24;
            this.btnReadInventory.Text = "Inventory";
            this.btnReadInventory.Click += new System.EventHandler(this.btnReadInventory_Click);
            // 
            // btnReadWebConnect
            // 
            this.btnReadWebConnect.Location = new System.Drawing.Point(8, 400);
            this.btnReadWebConnect.Name = "btnReadWebConnect";
            this.btnReadWebConnect.Size = new System.Drawing.Size(164, 25);
            this.btnReadWebConnect.TabIndex = 25;
            this.btnReadWebConnect.Text = "WebConnect";
            this.btnReadWebConnect.Click += new System.EventHandler(this.btnReadWebConnect_Click);
            // 
            // btnReadCorporate
            // 
            this.btnReadCorporate.Location = new System.Drawing.Point(8, 427);
            this.btnReadCorporate.Name = "btnReadCorporate";
            this.btnReadCorporate.Size = new System.Drawing.Size(164, 25);
            this.btnReadCorporate.TabIndex = 26;
            this.btnReadCorporate.Text = "Corporate";
            this.btnReadCorporate.Click += new System.EventHandler(this.btnReadCorporate_Click);
            // 
            // btnReadBaseItem
            // 
            this.btnReadBaseItem.Location = new System.Drawing.Point(8, 462);
            this.btnReadBaseItem.Name = "btnReadBaseItem";
            this.btnReadBaseItem.Size = new System.Drawing.Size(164, 25);
            this.btnReadBaseItem.TabIndex = 27;
            this.btnReadBaseItem.Text = "Base Items";
            this.btnReadBaseItem.Click += new System.EventHandler(this.btnReadBaseItem_Click);
            // 
            // btnReloadAllConfig
            // 
            this.btnReloadAllConfig.Location = new System.Drawing.Point(8, 489);
            this.btnReloadAllConfig.Name = "btnReloadAllConfig";
            this.btnReloadAllConfig.Size = new System.Drawing.Size(164, 25);
            this.btnReloadAllConfig.TabIndex = 28;
            this.btnReloadAllConfig.Text = "Reload All Config";
            this.btnReloadAllConfig.Click += new System.EventHandler(this.btnReloadAllConfig_Click);
            // 
            // btnSingleConfig
            // 
            this.btnSingleConfig.Location = new System.Drawing.Point(8, 516);
            this.btnSingleConfig.Name = "btnSingleConfig";
            this.btnSingleConfig.Size = new System.Drawing.Size(164, 25);
            this.btnSingleConfig.TabIndex = 29;
            this.btnSingleConfig.Text = "Single Config";
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.Add(this.checkUsedOnly);
            this.groupOptions.Controls.Add(this.checkNoLicenseManager);
            this.groupOptions.Controls.Add(this.checkNoColor);
            this.groupOptions.Controls.Add(this.checkIgnoreDeletedItems);
            this.groupOptions.Location = new System.Drawing.Point(690, 8);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new System.Drawing.Size(180, 122);
            this.groupOptions.TabIndex = 30;
            this.groupOptions.Text = "Options";
            // 
            // checkUsedOnly
            // 
            this.checkUsedOnly.Location = new System.Drawing.Point(10, 22);
            this.checkUsedOnly.Name = "checkUsedOnly";
            this.checkUsedOnly.Size = new System.Drawing.Size(160, 21);
            this.checkUsedOnly.TabIndex = 31;
            this.checkUsedOnly.Text = "Used Only";
            this.checkUsedOnly.CheckedChanged += new System.EventHandler(this.checkUsedOnly_CheckedChanged);
            // 
            // checkNoLicenseManager
            // 
            this.checkNoLicenseManager.Location = new System.Drawing.Point(10, 46);
            this.checkNoLicenseManager.Name = "checkNoLicenseManager";
            this.checkNoLicenseManager.Size = new System.Drawing.Size(160, 21);
            this.checkNoLicenseManager.TabIndex = 32;
            this.checkNoLicenseManager.Text = "No License Manager";
            // 
            // checkNoColor
            // 
            this.checkNoColor.Location = new System.Drawing.Point(10, 70);
            this.checkNoColor.Name = "checkNoColor";
            this.checkNoColor.Size = new System.Drawing.Size(160, 21);
            this.checkNoColor.TabIndex = 33;
            this.checkNoColor.Text = "No Color";
            // 
            // checkIgnoreDeletedItems
            // 
            this.checkIgnoreDeletedItems.Location = new System.Drawing.Point(10, 94);
            this.checkIgnoreDeletedItems.Name = "checkIgnoreDeletedItems";
            this.checkIgnoreDeletedItems.Size = new System.Drawing.Size(160, 21);
            this.checkIgnoreDeletedItems.TabIndex = 34;
            this.checkIgnoreDeletedItems.Text = "Ignore Deleted Items";
            // 
            // dgvConfig
            // 
            this.dgvConfig.AllowUserToAddRows = false;
            this.dgvConfig.AllowUserToDeleteRows = false;
            this.dgvConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvConfig.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ConfigModule,
            this.ConfigName,
            this.ConfigValue,
            this.MaxValue,
            this.Usage});
            this.dgvConfig.Location = new System.Drawing.Point(200, 196);
            this.dgvConfig.Name = "dgvConfig";
            this.dgvConfig.ReadOnly = true;
            this.dgvConfig.RowHeadersVisible = false;
            this.dgvConfig.Size = new System.Drawing.Size(980, 520);
            this.dgvConfig.TabIndex = 35;
            // 
            // ConfigModule
            // 
            this.ConfigModule.HeaderText = "Module";
            this.ConfigModule.Name = "ConfigModule";
            this.ConfigModule.ReadOnly = true;
            // 
            // ConfigName
            // 
            this.ConfigName.HeaderText = "Configuration";
            this.ConfigName.Name = "ConfigName";
            this.ConfigName.ReadOnly = true;
            // 
            // ConfigValue
            // 
            this.ConfigValue.HeaderText = "Value";
            this.ConfigValue.Name = "ConfigValue";
            this.ConfigValue.ReadOnly = true;
            // 
            // MaxValue
            // 
            this.MaxValue.HeaderText = "Max";
            this.MaxValue.Name = "MaxValue";
            this.MaxValue.ReadOnly = true;
            // 
            // Usage
            // 
            this.Usage.HeaderText = "Usage";
            this.Usage.Name = "Usage";
            this.Usage.ReadOnly = true;
            // 
            // dgvBaseItem
            // 
            this.dgvBaseItem.AllowUserToAddRows = false;
            this.dgvBaseItem.AllowUserToDeleteRows = false;
            this.dgvBaseItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBaseItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvBaseItem.Visible = false;
            this.dgvBaseItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBaseItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemId,
            this.itemDescription,
            this.secondDescription,
            this.type,
            this.division,
            this.nbMeal,
            this.service,
            this.available,
            this.onInvoice,
            this.onReport,
            this.onReadings,
            this.mixNMatch,
            this.countdown,
            this.largeMode,
            this.promptQty,
            this.orderStatus,
            this.useCounters,
            this.remarkByQty,
            this.beatTheClock,
            this.status,
            this.redMode,
            this.driverResume,
            this.round,
            this.printFullSize,
            this.inventoryLink,
            this.package,
            this.timer,
            this.holdNFire,
            this.barOrderLive,
            this.kdsFollow,
            this.cellier,
            this.couponCloud,
            this.enforcePrintoutRemark,
            this.onlyPrintoutRemark,
            this.groupCompilation,
            this.taxable});
            this.dgvBaseItem.Location = new System.Drawing.Point(200, 196);
            this.dgvBaseItem.Name = "dgvBaseItem";
            this.dgvBaseItem.ReadOnly = true;
            this.dgvBaseItem.RowHeadersVisible = false;
            this.dgvBaseItem.Size = new System.Drawing.Size(980, 520);
            this.dgvBaseItem.TabIndex = 36;
            // 
            // itemId
            // 
            this.itemId.HeaderText = "#";
            this.itemId.Name = "itemId";
            this.itemId.ReadOnly = true;
            // 
            // itemDescription
            // 
            this.itemDescription.HeaderText = "Description";
            this.itemDescription.Name = "itemDescription";
            this.itemDescription.ReadOnly = true;
            // 
            // secondDescription
            // 
            this.secondDescription.HeaderText = "Second Description";
            this.secondDescription.Name = "secondDescription";
            this.secondDescription.ReadOnly = true;
            // 
            // type
            // 
            this.type.HeaderText = "Type";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            // 
            // division
            // 
            this.division.HeaderText = "Division";
            this.division.Name = "division";
            this.division.ReadOnly = true;
            // 
            // nbMeal
            // 
            this.nbMeal.HeaderText = "Nb Meal";
            this.nbMeal.Name = "nbMeal";
            this.nbMeal.ReadOnly = true;
            // 
            // service
            // 
            this.service.HeaderText = "Service";
            this.service.Name = "service";
            this.service.ReadOnly = true;
            // 
            // available
            // 
            this.available.HeaderText = "Available";
            this.available.Name = "available";
            this.available.ReadOnly = true;
            // 
            // onInvoice
            // 
            this.onInvoice.HeaderText = "On Invoice";
            this.onInvoice.Name = "onInvoice";
            this.onInvoice.ReadOnly = true;
            // 
            // onReport
            // 
            this.onReport.HeaderText = "On Report";
            this.onReport.Name = "onReport";
            this.onReport.ReadOnly = true;
            // 
            // onReadings
            // 
            this.onReadings.HeaderText = "On Readings";
            this.onReadings.Name = "onReadings";
            this.onReadings.ReadOnly = true;
            // 
            // mixNMatch
            // 
            this.mixNMatch.HeaderText = "Mix N Match";
            this.mixNMatch.Name = "mixNMatch";
            this.mixNMatch.ReadOnly = true;
            // 
            // countdown
            // 
            this.countdown.HeaderText = "Countdown";
            this.countdown.Name = "countdown";
            this.countdown.ReadOnly = true;
            // 
            // largeMode
            // 
            this.largeMode.HeaderText = "Large Mode";
            this.largeMode.Name = "largeMode";
            this.largeMode.ReadOnly = true;
            // 
            // promptQty
            // 
            this.promptQty.HeaderText = "Prompt Qty";
            this.promptQty.Name = "promptQty";
            this.promptQty.ReadOnly = true;
            // 
            // orderStatus
            // 
            this.orderStatus.HeaderText = "Order Status";
            this.orderStatus.Name = "orderStatus";
            this.orderStatus.ReadOnly = true;
            // 
            // useCounters
            // 
            this.useCounters.HeaderText = "Use Counters";
            this.useCounters.Name = "useCounters";
            this.useCounters.ReadOnly = true;
            // 
            // remarkByQty
            // 
            this.remarkByQty.HeaderText = "Remark By Qty";
            this.remarkByQty.Name = "remarkByQty";
            this.remarkByQty.ReadOnly = true;
            // 
            // beatTheClock
            // 
            this.beatTheClock.HeaderText = "Beat The Clock";
            this.beatTheClock.Name = "beatTheClock";
            this.beatTheClock.ReadOnly = true;
            // 
            // status
            // 
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            // 
            // redMode
            // 
            this.redMode.HeaderText = "Red Mode";
            this.redMode.Name = "redMode";
            this.redMode.ReadOnly = true;
            // 
            // driverResume
            // 
            this.driverResume.HeaderText = "Driver Resume";
            this.driverResume.Name = "driverResume";
            this.driverResume.ReadOnly = true;
            // 
            // round
            // 
            this.round.HeaderText = "Round";
            this.round.Name = "round";
            this.round.ReadOnly = true;
            // 
            // printFullSize
            // 
            this.printFullSize.HeaderText = "Print Full Size";
            this.printFullSize.Name = "printFullSize";
            this.printFullSize.ReadOnly = true;
            // 
            // inventoryLink
            // 
            this.inventoryLink.HeaderText = "Inventory Link";
            this.inventoryLink.Name = "inventoryLink";
            this.inventoryLink.ReadOnly = true;
            // 
            // package
            // 
            this.package.HeaderText = "Package";
            this.package.Name = "package";
            this.package.ReadOnly = true;
            // 
            // timer
            // 
            this.timer.HeaderText = "Timer";
            this.timer.Name = "timer";
            this.timer.ReadOnly = true;
            // 
            // holdNFire
            // 
            this.holdNFire.HeaderText = "Hold N Fire";
            this.holdNFire.Name = "holdNFire";
            this.holdNFire.ReadOnly = true;
            // 
            // barOrderLive
            // 
            this.barOrderLive.HeaderText = "Bar Order Live";
            this.barOrderLive.Name = "barOrderLive";
            this.barOrderLive.ReadOnly = true;
            // 
            // kdsFollow
            // 
            this.kdsFollow.HeaderText = "KDS Follow";
            this.kdsFollow.Name = "kdsFollow";
            this.kdsFollow.ReadOnly = true;
            // 
            // cellier
            // 
            this.cellier.HeaderText = "Cellier";
            this.cellier.Name = "cellier";
            this.cellier.ReadOnly = true;
            // 
            // couponCloud
            // 
            this.couponCloud.HeaderText = "Coupon Cloud";
            this.couponCloud.Name = "couponCloud";
            this.couponCloud.ReadOnly = true;
            // 
            // enforcePrintoutRemark
            // 
            this.enforcePrintoutRemark.HeaderText = "Enforce Printout Remark";
            this.enforcePrintoutRemark.Name = "enforcePrintoutRemark";
            this.enforcePrintoutRemark.ReadOnly = true;
            // 
            // onlyPrintoutRemark
            // 
            this.onlyPrintoutRemark.HeaderText = "Only Printout Remark";
            this.onlyPrintoutRemark.Name = "onlyPrintoutRemark";
            this.onlyPrintoutRemark.ReadOnly = true;
            // 
            // groupCompilation
            // 
            this.groupCompilation.HeaderText = "Group Compilation";
            this.groupCompilation.Name = "groupCompilation";
            this.groupCompilation.ReadOnly = true;
            // 
            // taxable
            // 
            this.taxable.HeaderText = "Taxable";
            this.taxable.Name = "taxable";
            this.taxable.ReadOnly = true;
            // 
            // lblConfigurationSummary
            // 
            this.lblConfigurationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblConfigurationSummary.Location = new System.Drawing.Point(200, 727);
            this.lblConfigurationSummary.Name = "lblConfigurationSummary";
            this.lblConfigurationSummary.Size = new System.Drawing.Size(400, 17);
            this.lblConfigurationSummary.Text = "Configuration Summary";
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(1080, 724);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 25);
            this.btnExport.TabIndex = 37;
            this.btnExport.Text = "Export CSV";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // openCloudBackupZip
            // 
            this.openCloudBackupZip.Filter = "Cloud Backup (*.zip)|*.zip";
            this.openCloudBackupZip.Title = "Select the Cloud Backup";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1192, 756);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowsePath);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.radioLanvalia);
            this.Controls.Add(this.radioCloudBackup);
            this.Controls.Add(this.btnUnzipBackup);
            this.Controls.Add(this.progressUnzip);
            this.Controls.Add(this.lblUnzipPercentage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLic);
            this.Controls.Add(this.lblIdentificationName);
            this.Controls.Add(this.txtIdentificationName);
            this.Controls.Add(this.lblIdentificationAddress);
            this.Controls.Add(this.txtIdentificationAddress);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.groupModules);
            this.Controls.Add(this.dgvConfig);
            this.Controls.Add(this.dgvBaseItem);
            this.Controls.Add(this.lblConfigurationSummary);
            this.Controls.Add(this.btnExport);
            this.Font = this.defaultFont;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FendeZo - Lanvalia Configuration";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupModules.ResumeLayout(false);
            this.groupOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBaseItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
