/*
 * Reads a point-of-sale installation's configuration from a folder of binary data files and lists
 * each setting as a row in the dgvConfig grid. A Read click checks the typed folder, stores it in
 * DEFAULT_PATH and calls LoadData. LoadData clears the grid, reads the merchant identification and
 * license key, then runs a fixed sequence of per-module readers. Most readers first check their
 * Interface*State flag. If the flag is 1 they open the module's file and add rows built from bytes
 * at fixed offsets. Otherwise they add one "Disabled On License" row, but only when IsValidLicense
 * is true.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VeloceDiversLib;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace FendeZo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appended to the window title as " v1.0.9" in MainForm_Load.
        /// </summary>
        private const string APP_VERSION = "1.0.9";
        MySqlConnection con;
        MySqlCommand cmd;
        MySqlDataReader dr;
        /// <summary>
        /// These three strings are the only texts the readers below put in the grid's last column.
        /// A setting that reads as nonzero becomes Used and zero becomes NotUsed, except where a
        /// reader notes otherwise.
        /// </summary>
        const string DisabledOnLicense = "Disabled On License";
        const string Used = "Used";
        const string NotUsed = "Not Used";
        /// <summary>
        /// Each module reader below acts only when its flag equals exactly 1. At 0, the starting
        /// value, the reader skips its file and adds at most a single license-status row.
        /// </summary>
        public short InterfaceComptableState = 0;
        public short InterfaceBarState = 0;
        public short InterfaceHotelState = 0;
        public short InterfaceDeliveryState = 0;
        public short InterfaceEftState = 0;
        public short InterfaceEftSmartCardState = 0;
        public short InterfaceHorodateurState = 0;
        public short InterfaceClientAccountState = 0;
        public short InterfaceRentalState = 0;
        public short InterfaceInventairePosState = 0;
        public short InterfaceAdmissionState = 0;
        public short InterfaceAgendaState = 0;
        public short InterfaceCorporateHoState = 0;
        public short InterfaceCorporateLocalState = 0;
        public short InterfaceTablesState = 0;
        public short InterfaceInventaireState = 0;
        public short InterfaceBalanceScannerState = 0;
        public short InterfacePosState = 0;
        public short InterfaceWebConnectPlannerState = 0;
        public short InterfaceWebConnectAlerterState = 0;
        public short InterfaceWebConnectTablesState = 0;
        public short InterfaceWebConnectExternalOrderState = 0;
        public short InterfaceAgendaRoomState = 0;
        private Button btnRead;
        private DataGridView dgvConfig;
        private Label lblIdentificationName;
        private TextBox txtIdentificationName;
        private Label lblIdentificationAddress;
        private RichTextBox txtIdentificationAddress;
        private Label lblConfigurationSummary;
        private Button btnExport;
        private Label label1;
        private TextBox txtPath;
        private Button btnBrowsePath;
        private FolderBrowserDialog pathBrowseDiag;
        private TextBox txtLic;
        private Label label2;
        private GroupBox groupModules;
        private Button btnReadAccountingInterface;
        private Button btnReadDelivery;
        private Button btnReadTimeAttendance;
        private Button btnReadClientAccount;
        private Button btnReadInventairePos;
        private Button btnReadPointOfSalesControl;
        private Button btnReadCorporate;
        private Button btnReadSysConf;
        private Button btnReadWebConnect;
        private Button btnReadEft;
        private Button btnReadBarInterface;
        private Button btnHotelInterface;
        private Button btnReadRental;
        private Button btnReadReservation;
        private Button btnReadInventory;
        private DataGridViewTextBoxColumn ConfigModule;
        private DataGridViewTextBoxColumn ConfigName;
        private DataGridViewTextBoxColumn ConfigValue;
        private DataGridViewTextBoxColumn MaxValue;
        private DataGridViewTextBoxColumn Usage;
        private Button btnUnzipBackup;
        private OpenFileDialog openCloudBackupZip;
        private RadioButton radioLanvalia;
        private RadioButton radioCloudBackup;
        private BackgroundWorker backgroundProgressLicense;
        private Button btnReloadAllConfig;
        private ProgressBar progressUnzip;
        private Label lblUnzipPercentage;
        private Button btnReadCaisse;
        private CheckBox checkUsedOnly;
        private GroupBox groupOptions;
        private CheckBox checkNoLicenseManager;
        private Button btnReadBaseItem;
        private DataGridView dgvBaseItem;
        private CheckBox checkNoColor;
        private CheckBox checkIgnoreDeletedItems;
        private DataGridViewTextBoxColumn itemId;
        private DataGridViewTextBoxColumn itemDescription;
        private DataGridViewTextBoxColumn secondDescription;
        private DataGridViewTextBoxColumn type;
        private DataGridViewTextBoxColumn division;
        private DataGridViewTextBoxColumn nbMeal;
        private DataGridViewTextBoxColumn service;
        private DataGridViewTextBoxColumn available;
        private DataGridViewTextBoxColumn onInvoice;
        private DataGridViewTextBoxColumn onReport;
        private DataGridViewTextBoxColumn onReadings;
        private DataGridViewTextBoxColumn mixNMatch;
        private DataGridViewTextBoxColumn countdown;
        private DataGridViewTextBoxColumn largeMode;
        private DataGridViewTextBoxColumn promptQty;
        private DataGridViewTextBoxColumn orderStatus;
        private DataGridViewTextBoxColumn useCounters;
        private DataGridViewTextBoxColumn remarkByQty;
        private DataGridViewTextBoxColumn beatTheClock;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn redMode;
        private DataGridViewTextBoxColumn driverResume;
        private DataGridViewTextBoxColumn round;
        private DataGridViewTextBoxColumn printFullSize;
        private DataGridViewTextBoxColumn inventoryLink;
        private DataGridViewTextBoxColumn package;
        private DataGridViewTextBoxColumn timer;
        private DataGridViewTextBoxColumn holdNFire;
        private DataGridViewTextBoxColumn barOrderLive;
        private DataGridViewTextBoxColumn kdsFollow;
        private DataGridViewTextBoxColumn cellier;
        private DataGridViewTextBoxColumn couponCloud;
        private DataGridViewTextBoxColumn enforcePrintoutRemark;
        private DataGridViewTextBoxColumn onlyPrintoutRemark;
        private DataGridViewTextBoxColumn groupCompilation;
        private DataGridViewTextBoxColumn taxable;
        private Button btnSingleConfig;
        /// <summary>
        /// Runs its DoWork, ProgressChanged and RunWorkerCompleted handlers, which the constructor
        /// subscribes before any run can start.
        /// </summary>
        BackgroundWorker unzipWorker = new BackgroundWorker();
        public MainForm()
        {
            InitializeComponent();

            // The connection object is only constructed here and is not opened in the constructor.
            // Each use has to open it first.
            con = new MySqlConnection("Server=config-db.example;Database=config_db;user=CONFIG_DB_USER;Pwd=CONFIG_DB_PASSWORD;");

            // BackgroundWorker throws InvalidOperationException from ReportProgress unless this is
            // true, so the unzip progress updates depend on it.
            unzipWorker.WorkerReportsProgress = true;
            unzipWorker.DoWork += unzipWorker_DoWork;
            unzipWorker.ProgressChanged += unzipWorker_ProgressChanged;
            unzipWorker.RunWorkerCompleted += unzipWorker_RunWorkerCompleted;
        }


        /// <summary>
        /// The trailing backslash is required because readers build file names by plain string
        /// concatenation, as in DEFAULT_PATH + "file155.dat".
        /// </summary>
        const string EXTRACT_PATH = @"C:\ExtractLanvalia\";
        /// <summary>
        /// Keeps the extraction folder until btnRead_Click replaces it with the validated contents
        /// of txtPath. Every module reader opens its files relative to this value.
        /// </summary>
        string DEFAULT_PATH = EXTRACT_PATH;
        /// <summary>
        /// Stays false unless set elsewhere. While it is false, a module whose state flag is not 1
        /// adds no row at all instead of a "Disabled On License" row.
        /// </summary>
        bool IsValidLicense = false;
        int NBPOSLICENSE = 0;
        System.Drawing.Font defaultFont = new System.Drawing.Font("Segoe UI", 9);

        #region Global variables

        bool Local = false;

        #endregion

        private IContainer components = null;

        /// <summary>
        /// Sets up the title, a default folder and the config grid before the user can click Read.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text += @" v" + APP_VERSION;
            // The default ends with a separator so it can be concatenated directly with the file
            // names used by the readers.
            txtPath.Text = @"C:\LanvaliaMevWeb\";
            FixGrid(dgvConfig, "config(s)");
        }

        /// <summary>
        /// Loads only when the path is non-empty and exists as a directory. An empty path opens a
        /// folder picker that only fills the box, so the user must click Read again to load.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (txtPath.Text != "")
            {
                // Directory.Exists returns false for a missing folder and for a path that names a
                // file, so both cases show the error and select the text for correction.
                if (System.IO.Directory.Exists(txtPath.Text))
                {
                    // The typed text is stored unchanged. If it lacks a trailing separator,
                    // concatenated names such as DEFAULT_PATH + "icnf.cnf" end up outside the
                    // folder, for example "C:\Xicnf.cnf".
                    DEFAULT_PATH = txtPath.Text;
                    Local = true;
                    groupModules.Enabled = true;
                    LoadData();
                }
                else
                {
                    MessageBox.Show(txtPath.Text + " is not a valid Lanvalia path.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPath.Focus();
                    txtPath.SelectAll();
                }
            }
            else
            {
                MessageBox.Show("Lanvalia Folder Path is missing","error",MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (pathBrowseDiag.ShowDialog() == DialogResult.OK)
                {
                    // SelectedPath has no trailing separator, so one is added to keep the later
                    // concatenation with file names correct.
                    txtPath.Text = pathBrowseDiag.SelectedPath.ToString() + Path.DirectorySeparatorChar;
                }
            }
        }

        /// <summary>
        /// This method loads all the configuration from Lanvalia's files / database
        /// </summary>
        private void LoadData()
        {
            // Clearing first lets a repeated Read replace the rows instead of appending
            // duplicates. After that the method runs in a fixed order. Identification is read only
            // when the name box is empty, and ReadLicense fills txtLic before LoadLicenseDetails
            // uses it. LoadLicenseDetails is skipped when checkNoLicenseManager is checked, and a
            // false result only warns before loading continues. Every module reader after that
            // consults the Interface*State flags and IsValidLicense.
            dgvConfig.Rows.Clear();
            dgvConfig.Visible = true;
            // The two grids share the form area, so the item grid is hidden while configuration
            // rows are shown.
            dgvBaseItem.Visible = false;

            //Merchant Identification
            if (string.IsNullOrEmpty(txtIdentificationName.Text)) ReadIdentification();

            //License interface
            ReadLicense();

            //License Details
            if(!checkNoLicenseManager.Checked)
                if (!LoadLicenseDetails(txtLic.Text))
                    MessageBox.Show("The license key entered was not found. Merchant's license information will be missing.", "Invalid License Key", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            //Point Of Sales Control
            PointOfSalesControl();

            //Client Account
            ClientAccount();

            //Hotel Conf
            ReadChambre();

            //Accounting Interface Conf
            ReadCompteComptable();

            //Bar Interface Conf
            ReadBarInterfaceConf();

            //EFT Settings
            ReadEftConf();

            //Hotel Interface Conf
            ReadHotelInterfaceConf();

            //Horodateur Interface Conf
            ReadHorodateurConf();

            //Delivery Interface Conf
            ReadDeliveryConf();

            //System Conf
            ReadSystemConf();

            //Rental Interface Conf
            ReadRental();

            //POS Inventory Interface Conf
            ReadPosInventoryConf();

            //Inventory Interface Conf
            ReadInventoryConf();

            //WebConnect interface
            ReadWebConnect();

            //Corporate Ho interface
            ReadCorporate();

            //Corporate Local interface
            ReadCorporateLocal();

            //reformat grid column headers 
            FixGrid(dgvConfig, "config(s)");
        }

        /// <summary>
        /// This method loads all client account configuration
        /// </summary>
        private void ClientAccount()
        {
            //Membership Conf
            ReadMembreConf();
        }

        /// <summary>
        /// This method loads all POS configuration :
        /// Region of POS interface
        /// </summary>
        private void PointOfSalesControl()
        {
            //POPUP
            ReadPopups();

            //Countdown
            ReadCountdowns();

            //Discount
            ReadDiscounts();

            //Big Division
            ReadBigDivisions();

            //Division
            ReadDivisions();

            //PLU Preset
            ReadMixNMatch();

            //Serial number
            ReadSerialNumbers();

            //Counters
            ReadCompteurs();

            //Quantity remarks
            ReadRemarquesQuantite();

            //Item Profiles
            ReadSalesItemProfile();
            
            //Inclusion needing
            ReadItemInclusOld();
            
            //Cashier
            ReadEmploye();

            //Fingerprint
            ReadEmployeFinger();

            //Tip Scoring
            ReadTipScoring();

            //Turnover pool
            ReadTipPool();

            //Taxes
            ReadTaxes();

            //Modes
            ReadModes();

            //Categ Taxes
            ReadCategorieTaxes();

            //Voucher
            ReadEscomptesCoupon();

            //Pay Mode
            ReadPayMode();

            //Printers
            ReadImprimanteLogique();

            //Time Table
            ReadTableHoraire();

            //Weather
            ReadMeteo();

            //Register
            ReadCaisse();
        }

        /// <summary>
        /// This method loads all Corporate Local's settings
        /// Region of CORPORATE interface
        /// </summary>
        private void ReadCorporateLocal()
        {
            // Reads file155.dat only when the branch-side corporate flag is 1. A missing file
            // makes the FileStream constructor throw FileNotFoundException out of this method and
            // up through LoadData.
            if (InterfaceCorporateLocalState == 1)
            {
                #region - Reading from file and displaying configurations -

                string fileName = DEFAULT_PATH + "file155.dat";
                // The buffer holds exactly one fixed-size record, and each Read fills it with the
                // next record.
                byte[] DataLu = new byte[Structs.CORPORATELOCAL_STRUCT_SIZE];

                string status = "";
                string state = "";

                // All five values start at 0, so an empty file, where the loop body never runs,
                // shows every row below as Disabled and Not Used.
                int AutomaticTransfer = 0, SettingMandatoryPlu = 0, VerifyDuplicatePlu = 0, DataTransmit = 0, FtpPasvMode = 0;

                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // Each pass overwrites the locals, so when the file holds several records only
                    // the last one's bytes reach the grid.
                    while (fRead.Read(DataLu, 0, Structs.CORPORATELOCAL_STRUCT_SIZE) > 0)
                    {
                        Structs.CORPORATELOCAL corpStruct;
                        // Each setting is a single byte at a fixed offset inside the record, and
                        // any nonzero byte counts as enabled.
                        corpStruct.AutomaticTransfer = DataLu[2430];
                        AutomaticTransfer = corpStruct.AutomaticTransfer;

                        corpStruct.MandatoryPlu = DataLu[2410];
                        SettingMandatoryPlu = corpStruct.MandatoryPlu;

                        corpStruct.VerifyDuplicatePlu = DataLu[2411];
                        VerifyDuplicatePlu = corpStruct.VerifyDuplicatePlu;

                        corpStruct.DataTransmitEod = DataLu[2418];
                        DataTransmit = corpStruct.DataTransmitEod;

                        corpStruct.PasvMode = DataLu[2638];
                        FtpPasvMode = corpStruct.PasvMode;
                    }

                    // The rows are added after the loop, once per file, in this order: mandatory
                    // PLU, duplicate check, PASV mode, then end-of-day transfer.
                    status = (SettingMandatoryPlu != 0) ? "Enabled" : "Disabled";
                    state = (SettingMandatoryPlu != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate Local", "Mandatory PLU in each programming", status, "", state);

                    status = (VerifyDuplicatePlu != 0) ? "Enabled" : "Disabled";
                    state = (VerifyDuplicatePlu != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate Local", "Verify PLU duplication into programming", status, "", state);

                    status = (FtpPasvMode != 0) ? "Enabled" : "Disabled";
                    state = (FtpPasvMode != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate Local", "PASV Mode", status, "", state);
                    
                    status = (DataTransmit != 0) ? "Enabled" : "Disabled";
                    state = (DataTransmit != 0) ? Used : NotUsed;
                    // The "Automatic Transfer at End Of Day" row is driven by the byte at offset
                    // 2418 (DataTransmit), not by the byte read into AutomaticTransfer.
                    dgvConfig.Rows.Add("Corporate Local", "Automatic Transfer at End Of Day", status, "", state);

                    fRead.Dispose();
                }
            #endregion
            }
            else
            {
                // The module label here differs from the "Corporate Local" label used for the
                // enabled rows above.
                if (IsValidLicense) dgvConfig.Rows.Add("Corporate Branch (Local)", "Status", DisabledOnLicense, "", NotUsed);
            }
        }

        /// <summary>
        /// This method loads all Corporate HQ's settings
        /// Region of CORPORATE interface
        /// </summary>
        private void ReadCorporate()
        {
            // Mirrors ReadCorporateLocal but for file156.dat. It uses a different record size and
            // different offsets for the PLU settings, 2400 and 2401 instead of 2410 and 2411.
            if (InterfaceCorporateHoState == 1)
            {
                string fileName = DEFAULT_PATH + "file156.dat";
                byte[] DataLu = new byte[Structs.CORPORATE_STRUCT_SIZE];

                string status = "";
                string state = "";

                // The seven flags default to 0, so an empty file yields seven Disabled / Not Used
                // rows.
                int AutomaticTransfer = 0, CheckCompaction = 0, SettingMandatoryPlu = 0, VerifyDuplicatePlu = 0, FtpPasvMode = 0, SendData = 0, LocalItemRange = 0;
                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // The values from the last record read are the ones displayed.
                    while (fRead.Read(DataLu, 0, Structs.CORPORATE_STRUCT_SIZE) > 0)
                    {
                        Structs.CORPORATE corpStruct;
                        corpStruct.AutomaticTransfer = DataLu[2430];
                        AutomaticTransfer = corpStruct.AutomaticTransfer;

                        corpStruct.CheckCompaction = DataLu[2636];
                        CheckCompaction = corpStruct.CheckCompaction;

                        corpStruct.MandatoryPlu = DataLu[2400];
                        SettingMandatoryPlu = corpStruct.MandatoryPlu;

                        corpStruct.VerifyDuplicatePlu = DataLu[2401];
                        VerifyDuplicatePlu = corpStruct.VerifyDuplicatePlu;

                        corpStruct.PasvMode = DataLu[2634];
                        FtpPasvMode = corpStruct.PasvMode;

                        corpStruct.SendData = DataLu[2635];
                        SendData = corpStruct.SendData;

                        corpStruct.LocalItem = DataLu[2433];
                        LocalItemRange = corpStruct.LocalItem;
                    }
                    
                    // Each of the seven rows maps a nonzero byte to Enabled / Used and zero to
                    // Disabled / Not Used.
                    status = (AutomaticTransfer != 0) ? "Enabled" : "Disabled";
                    state = (AutomaticTransfer != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Automatic Transfer", status, "", state);

                    status = (CheckCompaction != 0) ? "Enabled" : "Disabled";
                    state = (CheckCompaction != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Check Compaction", status, "", state);

                    status = (SettingMandatoryPlu != 0) ? "Enabled" : "Disabled";
                    state = (SettingMandatoryPlu != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Mandatory PLU in each programming", status, "", state);

                    status = (VerifyDuplicatePlu != 0) ? "Enabled" : "Disabled";
                    state = (VerifyDuplicatePlu != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Verify PLU duplication into programming", status, "", state);

                    status = (FtpPasvMode != 0) ? "Enabled" : "Disabled";
                    state = (FtpPasvMode != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "PASV Mode", status, "", state);

                    status = (SendData != 0) ? "Enabled" : "Disabled";
                    state = (SendData != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Send Data", status, "", state);

                    status = (LocalItemRange != 0) ? "Enabled" : "Disabled";
                    state = (LocalItemRange != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Corporate", "Base Item Range for Local Screens", status, "", state);

                    fRead.Dispose();
                }
            }
            else
            {
                // Added only when the license read succeeded, so an unlicensed or unread state
                // leaves no corporate row.
                if (IsValidLicense) dgvConfig.Rows.Add("Corporate HeadOffice", "Status", DisabledOnLicense, "", NotUsed);
            }
        }
        
        /// <summary>
        /// This method loads all WebConnect's settings
        /// </summary> 
        private void ReadWebConnect()
        {
                #region - Reading from file and displaying configurations -

                // Unlike the other module readers, this one opens file836.dat without checking a
                // state flag first. It applies the four WebConnect flags row by row after parsing,
                // so a missing file throws even when no WebConnect feature is licensed.
                string fileName = DEFAULT_PATH + "file836.dat";
                byte[] DataLu = new byte[Structs.WEBCONNECTCONF_STRUCT_SIZE];

                int Table = 0;
                string Status = "";

                string State = "";

                string TablePath = "";

                int Alerter = 0;
                int Planner = 0;
                int ModuleFlags = 0;
                int WebOrder = 0;

                string IpAddress = "";

                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // As in the other readers, the last record's values win.
                    while (fRead.Read(DataLu, 0, Structs.WEBCONNECTCONF_STRUCT_SIZE) > 0)
                    {
                        Structs.WEBCONNECT webConnect;
                        webConnect.Table = DataLu[746];
                        Table = webConnect.Table;

                        // The table interface path is decoded from a byte range of the record and
                        // shown only when the table interface is enabled.
                        webConnect.TablePath = VeloceBuffer.ReadString(DataLu, 747, 846);
                        TablePath = webConnect.TablePath;

                        webConnect.WebOrder = DataLu[6];
                        WebOrder = webConnect.WebOrder;

                        webConnect.IpAddress = DataLu[0].ToString() + "." + DataLu[1].ToString() + "." + DataLu[2].ToString() + "." + DataLu[3].ToString();
                        IpAddress = webConnect.IpAddress;

                        // Alerter, Planner and WebOrder are all loaded from the same byte 6, which
                        // the switch after the loop decodes into separate features.
                        webConnect.Alerter = DataLu[6];
                        webConnect.Planner = DataLu[6];

                        ModuleFlags = DataLu[6];
                    }
                    // Decodes byte 6 as a combination code: 3 gives Alerter only, 5 gives Planner
                    // only, 6 gives Alerter and Planner, and 7 gives all three. For example, 6
                    // sets Alerter = 1, Planner = 1 and WebOrder = 0. Any other value matches no
                    // case, which leaves Alerter and Planner at 0 and WebOrder equal to the raw
                    // byte, so a raw value of 1 alone shows Web Order as enabled.
                    switch (ModuleFlags)
                    {
                        case (0x3):
                            Alerter = 1;
                            Planner = 0;
                            WebOrder = 0;
                            break;
                        case (0x5):
                            Alerter = 0;
                            Planner = 1;
                            WebOrder = 0;
                            break;
                        case (0x6):
                            Alerter = 1;
                            Planner = 1;
                            WebOrder = 0;
                            break;
                        case (0x7):
                            Alerter = 1;
                            Planner = 1;
                            WebOrder = 1;
                            break;

                    }

                    // Each of the four WebConnect features has its own license flag. A feature is
                    // shown with its decoded setting when licensed, and otherwise with a license
                    // row only when IsValidLicense is true.
                    if(InterfaceWebConnectAlerterState == 1)
                    {
                        State = (Alerter == 1) ? Used : NotUsed;
                        Status = (Alerter == 1) ? "Enabled" : "Disabled";
                        dgvConfig.Rows.Add("WebConnect", "Alerter", Status, "", State);
                    }
                    else
                    {
                        if (IsValidLicense) dgvConfig.Rows.Add("WebConnect Alerter", "Status", DisabledOnLicense, "", NotUsed);
                    }

                    if(InterfaceWebConnectPlannerState == 1)
                    {
                        State = (Planner == 1) ? Used : NotUsed;
                        Status = (Planner == 1) ? "Enabled" : "Disabled";
                        dgvConfig.Rows.Add("WebConnect", "Planner", Status, "", State); 
                    }
                    else
                    {
                        if (IsValidLicense) dgvConfig.Rows.Add("WebConnect Planner", "Status", DisabledOnLicense, "", NotUsed);
                    }

                    if(InterfaceWebConnectTablesState == 1)
                    {
                        State = (Table == 1) ? Used : NotUsed;
                        Status = (Table == 1) ? "Enabled" : "Disabled";
                        dgvConfig.Rows.Add("WebConnect", "Table Interface", Status, "", State);
                        // The path row reuses the Used state of the table row, because it appears
                        // only when Table is 1.
                        if (Table == 1) dgvConfig.Rows.Add("WebConnect", "Table Interface Path", TablePath, "", State);
                    }
                    else
                    {
                        if (IsValidLicense) dgvConfig.Rows.Add("WebConnect Tables", "Status", DisabledOnLicense, "", NotUsed);
                    }

                    if(InterfaceWebConnectExternalOrderState == 1)
                    {
                        State = (WebOrder == 1) ? Used : NotUsed;
                        Status = (WebOrder == 1) ? "Enabled" : "Disabled";
                        string ipAddr = ((IpAddress == "0.0.0.0") ? "No IP Set" : IpAddress);
                        dgvConfig.Rows.Add("WebConnect", "Web Order", Status, "", State);
                        // The address row is added only while web orders are enabled. With web
                        // orders disabled, the grid shows just the Disabled row.
                        if (WebOrder == 1)
                        {
                            dgvConfig.Rows.Add("WebConnect", "Web Order IP Address", ipAddr, "", State);
                        }
                    }
                    else
                    {
                        if (IsValidLicense) dgvConfig.Rows.Add("WebConnect External Order (Web)", "Status", DisabledOnLicense, "", NotUsed);
                    }
                    fRead.Dispose();
                }
            #endregion
        }
        #region License interface
        /// <summary>
        /// Takes the license key from the first four bytes of file106.dat and places it in txtLic,
        /// where LoadData passes it to LoadLicenseDetails.
        /// </summary>
        private void ReadLicense()
        {
            // Reading data from a file named file106.dat
            // this file contains all the configurations of license interface
            try
            {
                // This is built from txtPath.Text rather than DEFAULT_PATH. The two match after a
                // successful Read click, and Path.Combine also copes with a missing trailing
                // separator.
                string fileName = Path.Combine(txtPath.Text, "file106.dat");
                const int length = 123;
                Structs.LICENSE recLicense;

                byte[] licenseKeyByteBuffer = new byte[length];

                recLicense = new Structs.LICENSE();

                byte[] data = File.ReadAllBytes(fileName);

                // BitConverter reads the four bytes in the machine's byte order, which is
                // little-endian on typical Windows hardware. A file shorter than four bytes throws
                // here.
                recLicense.LicenseKey = BitConverter.ToInt32(data, 0);

                // Any failure, such as a missing file or a short file, is swallowed by the empty
                // catch below, leaving txtLic with whatever it held before.
                txtLic.Text = recLicense.LicenseKey.ToString();
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// This method loads all Inventory's settings
        /// Region of INVENTORY interface
        /// </summary>
        private void ReadInventoryConf()
        {
            // Reads icnf.cnf only when the inventory flag is 1. Mode decides whether any detail
            // rows follow the main Inventory row.
            if (InterfaceInventaireState == 1)
            {
                #region - Reading from file and displaying configurations -

                string fileName = DEFAULT_PATH + "icnf.cnf";
                byte[] DataLu = new byte[Structs.INVENTORYCONF_STRUCT_SIZE];

                int Mode = 0;
                string status = "";

                string Cost = "";

                int Service = 0, Legume = 0, MultipleLocation = 0, LocationAverageCost = 0;

                string UnitRequired = "";

                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // The decoded strings are assigned only when a case matches. An unknown byte
                    // therefore keeps the previous record's text, or "" on the first record.
                    while (fRead.Read(DataLu, 0, Structs.INVENTORYCONF_STRUCT_SIZE) > 0)
                    {
                        Structs.INVENTORY inventory;
                        inventory.Service = DataLu[0x0002];
                        inventory.Legume = DataLu[0x0006];
                        inventory.Mode = DataLu[0x0008];
                        inventory.Cost = DataLu[0x0009];
                        inventory.UniteStockageRequi = DataLu[0x0052];
                        inventory.MultipleLocation = DataLu[0x0054];
                        inventory.LocationAverageCost = DataLu[0x0058];

                        Service = inventory.Service;
                        Legume = inventory.Legume;
                        MultipleLocation = inventory.MultipleLocation;
                        LocationAverageCost = inventory.LocationAverageCost;

                        Mode = inventory.Mode;
                        // Mode 0 means Disabled, 1 means Real Time and 2 means End of day. Any
                        // other value leaves status unchanged but still counts as active in the
                        // Mode != 0 checks below.
                        switch (inventory.Mode)
                        {
                            case 0x0:
                                status = "Disabled";
                                break;

                            case 0x1:
                                status = "Real Time";
                                break;

                            case 0x2:
                                status = "End of day";
                                break;

                        }
                        // The cost method is decoded only for an active mode, so with Mode 0 the
                        // Cost text stays empty. It is never shown in that case anyway.
                        if (Mode != 0)
                            switch (inventory.Cost)
                            {
                                case 0x0:
                                    Cost = "Average Cost";
                                    break;

                                case 0x1:
                                    Cost = "Last Purchase Cost";
                                    break;
                            }

                        // Storage unit 0 selects Recipe and 1 selects Inventory. Any other value
                        // leaves UnitRequired empty, which the requisition row below shows as Not
                        // Used.
                        switch (inventory.UniteStockageRequi)
                        {
                            case 0x0:
                                UnitRequired = "Recipe";
                                break;

                            case 0x1:
                                UnitRequired = "Inventory";
                                break;
                        }
                    }
                    string state = "";

                    // When the file is empty, Mode stays 0 and status stays "", giving one
                    // Inventory row with a blank value and Not Used.
                    state = (Mode != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("Inventory", "Inventory", status, "", state);
                    // The six detail rows appear only for an active mode. Each row recomputes
                    // state from its own value, so the state changes from row to row.
                    if (Mode != 0)
                    {
                        dgvConfig.Rows.Add("Inventory", "Inventory Cost Calculation", Cost, "", state);
                        string settingStatus = (Service != 0) ? "Enabled" : "Disabled";
                        state = (Service != 0) ? Used : NotUsed;
                        dgvConfig.Rows.Add("Inventory", "Service Fee", settingStatus, "", state);

                        settingStatus = (Legume != 0) ? "Enabled" : "Disabled";
                        state = (Legume != 0) ? Used : NotUsed;
                        dgvConfig.Rows.Add("Inventory", "Vegetables Fee", settingStatus, "", state);
                        // Used here means the storage unit byte decoded to a known value, not that
                        // the value is nonzero.
                        state = (UnitRequired != "") ? Used : NotUsed;
                        dgvConfig.Rows.Add("Inventory", "Requisition Printing Unit", UnitRequired, "", state);

                        settingStatus = (MultipleLocation != 0) ? "Enabled" : "Disabled";
                        state = (MultipleLocation != 0) ? Used : NotUsed;
                        dgvConfig.Rows.Add("Inventory", "Multi Location", settingStatus, "", state);
                        settingStatus = (LocationAverageCost != 0) ? "Enabled" : "Disabled";
                        state = (LocationAverageCost != 0) ? Used : NotUsed;
                        dgvConfig.Rows.Add("Inventory", "Location Average Cost Calculation", settingStatus, "", state);
                    }

                    fRead.Dispose();
                }
                #endregion
            }
            else
            {
                // Same license fallback as the other readers, under the module name "Inventory".
                if (IsValidLicense) dgvConfig.Rows.Add("Inventory", "Status", DisabledOnLicense, "", NotUsed);
            }
        }

        /// <summary>
        /// This method loads all POS Inventory's settings
        /// Region of POS INVENTORY interface
        /// </summary>
        private void ReadPosInventoryConf()
        {
            // Reads icnfpos.cnf only when the POS inventory flag is 1. It decodes the mode, cost
            // method, item code source, label printer and label geometry.
            if (InterfaceInventairePosState == 1)
            {
                #region - Reading from file and displaying configurations -

                string fileName = DEFAULT_PATH + "icnfpos.cnf";
                byte[] DataLu = new byte[Structs.POSINVENTORYCONF_STRUCT_SIZE];

                int Mode = 0;
                string status = "";

                string cost = "";

                string itemCodeManagement = "";
                string ticketPrinter = "";

                int ticketLength = 0, ticketWidth = 0, ticketSeparation = 0, ticketStartX = 0, ticketStartY = 0;

                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // Each record overwrites every field, so the last record's values are
                    // displayed.
                    while (fRead.Read(DataLu, 0, Structs.POSINVENTORYCONF_STRUCT_SIZE) > 0)
                    {
                        Structs.POSINVENTORY posInventory;
                        posInventory.Mode = DataLu[0x0000];
                        posInventory.Cost = DataLu[0x0001];
                        posInventory.ItemCodeManagement = DataLu[0x0003];
                        posInventory.TypePrinter = DataLu[0x0004];
                        posInventory.LabelLength = DataLu[0x0006];
                        posInventory.LabelWidth = DataLu[0x0007];
                        posInventory.LabelSeparation = DataLu[0x0008];
                        posInventory.LabelStartX = DataLu[0x0009];
                        posInventory.LabelStartY = DataLu[0x000A];
                        // Length, width and both start offsets are stored as byte values and
                        // scaled by 10 for display, while separation is shown as stored. For
                        // example, a length byte of 5 displays 50, and a separation byte of 5
                        // displays 5.
                        ticketLength = posInventory.LabelLength * 10;
                        ticketWidth = posInventory.LabelWidth * 10;
                        ticketSeparation = posInventory.LabelSeparation;
                        ticketStartX = posInventory.LabelStartX * 10;
                        ticketStartY = posInventory.LabelStartY * 10;


                        Mode = posInventory.Mode;
                        switch (posInventory.Mode)
                        {
                            case 0x0:
                                status = "Disabled";
                                break;

                            case 0x1:
                                status = "Real Time";
                                break;

                            case 0x2:
                                status = "End of day";
                                break;
                        }
                        // The cost, item code and printer texts are decoded only for an active
                        // mode. For Mode 0 they stay empty and are not displayed.
                        if (Mode != 0)
                        {

                            switch (posInventory.Cost)
                            {
                                case 0x0:
                                    cost = "Average Cost";
                                    break;

                                case 0x1:
                                    cost = "Last Purchase Cost";
                                    break;
                            }

                            switch (posInventory.ItemCodeManagement)
                            {
                                case 0x0:
                                    itemCodeManagement = "Supplier's Code";
                                    break;

                                case 0x1:
                                    itemCodeManagement = "Item's PLU Code";
                                    break;
                            }


                            // Printer type codes 0 to 3 map to four named printer choices. Any
                            // other code leaves ticketPrinter empty.
                            switch (posInventory.TypePrinter)
                            {
                                case 0x0:
                                    ticketPrinter = "Epson TM-85";
                                    break;

                                case 0x1:
                                    ticketPrinter = "Eltron EPL2";
                                    break;

                                case 0x2:
                                    ticketPrinter = "Zebra ZPL2";
                                    break;

                                case 0x3:
                                    ticketPrinter = "Standard Printer";
                                    break;
                            }
                        }
                    }
                    string state = "";
                    // All rows in this module share one state, taken from Mode, so each detail row
                    // shows Used whenever the mode is active.
                    state = (Mode != 0) ? Used : NotUsed;
                    dgvConfig.Rows.Add("POS Inventory", "Mode", status, "", state);
                    // The numeric label values are added as ints, so the grid cells hold numbers
                    // rather than strings.
                    if (Mode != 0)
                    {
                        dgvConfig.Rows.Add("POS Inventory", "Cost Calculation", cost, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Item Code Management", itemCodeManagement, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Printer Type", ticketPrinter, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Length", ticketLength, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Width", ticketWidth, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Separation", ticketSeparation, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Start X", ticketStartX, "", state);
                        dgvConfig.Rows.Add("POS Inventory", "Ticket Start Y", ticketStartY, "", state);
                    }
                    fRead.Dispose();
                }
                #endregion
            }
            else
            {
                if (IsValidLicense) dgvConfig.Rows.Add("POS Inventory", "Status", DisabledOnLicense, "", NotUsed);
            }
        }

        /// <summary>
        /// This method loads all Rental's settings
        /// </summary>
        private void ReadRental()
        {
            // Reads location.dat only when the rental flag is 1 and reports how many records carry
            // a description.
            if (InterfaceRentalState == 1)
            {
                string fileName = DEFAULT_PATH + "location.dat";
                // The record size constant is named RENTAL_STRUCT_FILE, unlike the *_STRUCT_SIZE
                // names the other readers use.
                byte[] DataLu = new byte[Structs.RENTAL_STRUCT_FILE];

                int count = 0;

                #region - Reading from file and displaying configurations -
                using (FileStream fRead = new FileStream(fileName, FileMode.Open))
                {
                    // Only records with a non-empty description are counted. For example, a file
                    // of 10 records where 3 descriptions are blank reports 7.
                    while (fRead.Read(DataLu, 0, Structs.RENTAL_STRUCT_FILE) > 0)
                    {
                        Structs.RENTAL rental;
                        rental.Description = VeloceBuffer.ReadString(DataLu, 17, 40);
                        if (!string.IsNullOrEmpty(rental.Description)) count++;
                    }
                    string state = (count > 0) ? Used : NotUsed;
                    // Unlike the settings rows, this row fills the maximum column, with the number
                    // 100 placed beside the count.
                    dgvConfig.Rows.Add("Rental", "Rental Item", count, 100, state);

                    fRead.Dispose();
                }
                #endregion
            }
            else
            {
                // Added only when the license read succeeded.
                if (IsValidLicense) dgvConfig.Rows.Add("Rental Module", "Status", DisabledOnLicense, "", NotUsed);
            }
        }

        /// <summary>
        /// This method loads all Membership's settings
        /// </summary>
        private void ReadMembreConf()
        {
            // Reads membre.cfg only when the client account flag is 1. The two related readers run
            // before this method adds its own three summary rows, so any rows they add appear
            // above them.
            if (InterfaceClientAccountState == 1)
            {
                string fileName = DEFAULT_PATH + "membre.cfg";
                int Prepaid;
                int InvoiceCopy;
                int InterestFee;
                int Period;

                string MembrshipPeriod = "";

                Structs.MEMBRE membre;
                // The whole file is read at once. A missing file throws, and nothing in this
                // method catches it.
                byte[] data = File.ReadAllBytes(fileName);
                // BitConverter.ToChar reads two bytes at the given offset as a UTF-16 code unit.
                // Assigned to int, it gives a value from 0 to 65535, and an offset within two
                // bytes of the end throws ArgumentOutOfRangeException.
                membre.Prepaid = BitConverter.ToChar(data, 0x0000004D);
                membre.InvoiceCopy = BitConverter.ToChar(data, 0x00000007);
                membre.Period = BitConverter.ToChar(data, 0x00000046);
                membre.InterestFee = BitConverter.ToChar(data, 0x0000004A);

                Prepaid = membre.Prepaid;
                InvoiceCopy = membre.InvoiceCopy;
                InterestFee = membre.InterestFee;
                Period = membre.Period;

                // Period 0 means Monthly, 1 means Daily and 2 means Client Account (Months). Any
                // other value leaves the text empty, so the Period Type row shows a blank value.
                switch (Period)
                {
                    case 0:
                        MembrshipPeriod = "Monthly";
                        break;

                    case 1:
                        MembrshipPeriod = "Daily";
                        break;

                    case 2:
                        MembrshipPeriod = "Client Account (Months)";
                        break;
                }

                #region - Reading from file and displaying configurations -
                // These two calls run between decoding the settings and adding their rows, so
                // their output precedes the three summary rows.
                ReadMembre();
                ReadCategorieMembre();
                #endregion

                string state = "";
                string status = "";

                // The state test is for nonzero, while the status text is Enabled only when the
                // value is exactly 1.
                state = (Prepaid != 0) ? Used : NotUsed;
                status = (Prepaid != 1) ? "Disabled" : "Enabled";
                dgvConfig.Rows.Add("Client Account", "Prepaid", status, "", state);

                state = (InvoiceCopy > 0) ? Used : Used;
                // A value of exactly 1 is shown as two invoice copies. Every other value,
                // including 0, is shown as one copy.
                status = (InvoiceCopy == 1) ? "2 Copies" : "1 Copy";
                dgvConfig.Rows.Add("Client Account", "Invoice Copy", status, "", state);

                state = (Period > 0) ? Used : Used;
                dgvConfig.Rows.Add("Client Account", "Period Type", MembrshipPeriod, "", state);
            }
            else
            {
                // Added only when the license read succeeded, under the module name "Client
                // Account".
                if (IsValidLicense) dgvConfig.Rows.Add("Client Account", "Status", DisabledOnLicense, "", NotUsed);
            }
        }
    }
}
