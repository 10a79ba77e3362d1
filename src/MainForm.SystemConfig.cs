/*
 * Reads binary configuration files from DEFAULT_PATH and turns them into rows of the dgvConfig
 * grid, each row holding a section label, a setting name, a displayed value, a fourth column and
 * the Used or NotUsed flag. ReadSystemConf reads fixed-size records from file35.dat and picks
 * single bytes, masked bits and one 16-bit value out of each record at fixed offsets. After its
 * loop it adds one row per setting. ReadTipPool and ReadTipScoring scan their files record by
 * record and add one row with the count of records whose 25-byte name is non-empty. The three
 * methods share only the grid and the Used and NotUsed values, and each appends rows without
 * clearing the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using VeloceDiversLib;
using System.Collections;

namespace FendeZo
{
    public partial class MainForm : Form
    {        
        
        /// <summary>
        /// Appends the system configuration rows to dgvConfig, so calling it twice lists every
        /// setting twice. The file is opened with FileMode.Open, so a missing file35.dat throws
        /// before any row is added, and nothing here catches that exception.
        /// </summary>
        public void ReadSystemConf()
        {
            
            string fileName = DEFAULT_PATH + "file35.dat";

            // One record at a time is read into buf. Every offset used below, up to the two bytes
            // at 13796 and 13797, must lie inside SYSCONFIG_STRUCT_SIZE, or the indexing throws.
            byte[] buf = new byte[Structs.SYSCONFIG_STRUCT_SIZE];

            // These locals carry the decoded settings out of the loop. If the file holds no record
            // they keep these starting values: nNbMenu stays 1, the flags stay 0 and the label
            // strings stay empty.
            int nNameQuickService = 0;
            string nameQuickService = "";
            int nRemarkOnCheck = 0;
            int nCommonChasier = 0;
            int nUseServices = 0;
            int nbAuthorizationAnnulation = 0;
            int nbAuthorizationDiscount = 0;
            int nbAuthorizationPromo = 0;
            int nNbMenu = 1;

            int nErrorPrinterMessageRedirection = 0;
            string nameOnTable = "";
            int nChargedTipCash = 0;
            int nLargeModeOrder = 0;
            int nForcedCompilationOrder = 0;
            string divisionSortType = "";
            int nReadingsTotalByMode = 0;

            int nQuickScan = 0;
            int nEnterIsTab = 0;
            int nCashDrawers = 0;
            int nShowProgrammedItemPrice = 0;
            int nPaymentTransferWithTip = 0;
            int nRequireID = 0;
            string checkOpeningTime = "";

            // The l-prefixed values hold masked bits, so each holds 0 or the bit's own weight (1,
            // 2, 4, 8 or 16), not 1. The row code only compares them with 0.
            int lDynamicServiceAssign = 0;
            int lServiceSeparator = 0;
            int lSetup1Option3 = 0;
            int lNoServiceByDefault = 0;
            int lLinkedItemsSameService = 0;
            int lSetup4OnOff = 0;

            int nPriceLevels = 0;

            int lCustomerNumberBesideItem = 0;
            int lPrintQuantityOne = 0;
            int lSelectClientAccount = 0;
            int lOrderByService = 0;
            int lRemarksTakeOut = 0;
            int lRemarksTable = 0;
            int lRemarksDelivery = 0;
            int lRemarksQuickService = 0;
            int lQuickServiceBeforePayment = 0;
            int lQuickServiceLiveKds = 0;

            int nModernPort = 0;
            int nByPassItemService = 0;
            int nPaymentRightAfterInvoice = 0;
            int nReturnFirstClientServiceChange = 0;
            int nOnScreenCompilation = 0;
            string onScreenCompilation = "";
            int nShowRemarksPopupsPrice = 0;
            int nPopupAutoCompleteOnMax = 0;
            string val = "";

            using (FileStream fr = new FileStream(fileName, FileMode.Open))
            {
                // Each pass overwrites the decoded values, so when the file holds several records
                // the grid shows the values of the last one read. Read returning 0 at end of file
                // ends the loop.
                while (fr.Read(buf, 0, Structs.SYSCONFIG_STRUCT_SIZE) > 0)
                {
                    // sysconf is scratch space for one record. Only the copies in the outer locals
                    // outlive the loop.
                    Structs.SYSCONFIG sysconf = new Structs.SYSCONFIG();

                    sysconf.NameQuickService = buf[7];
                    nNameQuickService = sysconf.NameQuickService;
                    // Byte 7 maps codes 0 to 3 to a label. Any other code leaves nameQuickService
                    // unchanged, which is empty on the first record.
                    switch (nNameQuickService)
                    {
                        case 0:
                            nameQuickService = "Enabled";
                            break;
                        case 1:
                            nameQuickService = "Disabled";
                            break;
                        case 2:
                            nameQuickService = "Enabled - On demand";
                            break;
                        case 3:
                            nameQuickService = "Enabled - On demand - End of order";
                            break;
                    }
                    // Byte 12 is read here as RemarkOnCheck and read again below as the SetupOFF15
                    // bit set that drives the four remark rows.
                    sysconf.RemarkOnCheck = buf[12];
                    nRemarkOnCheck = sysconf.RemarkOnCheck;
                    sysconf.CaisseCommune = buf[27];
                    nCommonChasier = sysconf.CaisseCommune;
                    sysconf.UseServices = buf[24];
                    nUseServices = sysconf.UseServices;
                    sysconf.AuthorizationDiscount = buf[111];
                    nbAuthorizationDiscount = sysconf.AuthorizationDiscount;
                    sysconf.AuthorizationAnnulation = buf[29];
                    nbAuthorizationAnnulation = sysconf.AuthorizationAnnulation;
                    sysconf.AuthorizationPromo = buf[31];
                    nbAuthorizationPromo = sysconf.AuthorizationPromo;
                    // The menu count is stored one lower than it is shown. A byte of 0 gives 1
                    // menu, and 9 gives 10.
                    sysconf.NbMenu = buf[146];
                    nNbMenu = sysconf.NbMenu + 1;

                    sysconf.ErrorPrinterMessageRedirection = buf[148];
                    nErrorPrinterMessageRedirection = sysconf.ErrorPrinterMessageRedirection;
                    sysconf.NameOnTable = buf[163];
                    // Byte 163 has three labelled codes, with 0 as Disabled. Any other code keeps
                    // the previous label.
                    switch (sysconf.NameOnTable)
                    {
                        case 0:
                            nameOnTable = "Disabled";
                            break;
                        case 1:
                            nameOnTable = "Enabled - Always Ask";
                            break;
                        case 2:
                            nameOnTable = "Enabled - On Demand";
                            break;
                    }
                    sysconf.ChargedTipCash = buf[165];
                    nChargedTipCash = sysconf.ChargedTipCash;
                    sysconf.LargeModeOrder = buf[192];
                    nLargeModeOrder = sysconf.LargeModeOrder;
                    sysconf.ForcedCompilationOrder = buf[191];
                    nForcedCompilationOrder = sysconf.ForcedCompilationOrder;
                    // Big-division sorting uses codes 1 to 3, with 2 as Disabled. A byte of 0 or
                    // above 3 leaves divisionSortType empty, and the row code later treats any
                    // string other than "Disabled" as enabled and Used.
                    sysconf.BigDivisionSortCheck = buf[198];
                    switch (sysconf.BigDivisionSortCheck)
                    {
                        case 1:
                            divisionSortType = "Enabled - On Top of Items";
                            break;
                        case 2:
                            divisionSortType = "Disabled";
                            break;
                        case 3:
                            divisionSortType = "Enabled";
                            break;
                    }
                    sysconf.ReadingsTotalByMode = buf[204];
                    nReadingsTotalByMode = sysconf.ReadingsTotalByMode;

                    sysconf.QuickScan = buf[227];
                    nQuickScan = sysconf.QuickScan;
                    sysconf.EnterIsTab = buf[228];
                    nEnterIsTab = sysconf.EnterIsTab;
                    sysconf.CashDrawers = buf[259];
                    nCashDrawers = sysconf.CashDrawers;
                    sysconf.ShowProgrammedItemPrice = buf[446];
                    nShowProgrammedItemPrice = sysconf.ShowProgrammedItemPrice;
                    sysconf.PaymentTransferWithTip = buf[457];
                    nPaymentTransferWithTip = sysconf.PaymentTransferWithTip;
                    sysconf.RequireID = buf[540];
                    nRequireID = sysconf.RequireID;
                    // Only codes 0 and 1 of byte 559 set a label. Any other code leaves
                    // checkOpeningTime empty, and the row code turns that into NotUsed.
                    sysconf.CheckOpeningTime = buf[559];
                    switch (sysconf.CheckOpeningTime)
                    {
                        case 0:
                            checkOpeningTime = "Invoice Printing";
                            break;
                        case 1:
                            checkOpeningTime = "Table Opening";
                            break;
                    }


                    // Byte 570 packs five service flags in its low bits. For example, 0x0B (1+2+8)
                    // sets lDynamicServiceAssign to 1, lServiceSeparator to 2 and
                    // lNoServiceByDefault to 8, and leaves the rest at 0.
                    byte SetupOFF1 = buf[570];
                    lDynamicServiceAssign = SetupOFF1 & 1;
                    lServiceSeparator = SetupOFF1 & 2;
                    lSetup1Option3 = SetupOFF1 & 4;
                    lNoServiceByDefault = SetupOFF1 & 8;
                    lLinkedItemsSameService = SetupOFF1 & 16;

                    // Only the bit of weight 4 is taken from byte 1911.
                    byte SetupOFF4 = buf[1911];
                    lSetup4OnOff = SetupOFF4 & 4;                        

                    // The price-level count is also stored one lower than it is shown. A byte of 0
                    // gives 1 level, and the row code counts exactly 1 as NotUsed.
                    sysconf.PriceLevels = buf[599];
                    nPriceLevels = sysconf.PriceLevels + 1;

                    // Byte 15 gives three ordering flags through its bits of weight 1, 2 and 16.
                    // Bits 4 and 8 are not read here.
                    byte SetupOFF8 = buf[15];
                    lCustomerNumberBesideItem = SetupOFF8 & 1;
                    lPrintQuantityOne = SetupOFF8 & 2;
                    lOrderByService = SetupOFF8 & 16;

                    byte SetupOFF9 = buf[14];
                    lSelectClientAccount = SetupOFF9 & 4;

                    // This is the same byte 12 as RemarkOnCheck. Its four low bits each switch
                    // remarks on for one order type. For example, 0x05 enables take-out (1) and
                    // quick service (4).
                    byte SetupOFF15 = buf[12];
                    lRemarksTakeOut = SetupOFF15 & 1;
                    lRemarksDelivery = SetupOFF15 & 2;
                    lRemarksQuickService = SetupOFF15 & 4;
                    lRemarksTable = SetupOFF15 & 8;

                    // Byte 6 supplies two quick-service flags through its bits of weight 4 and 8.
                    byte Setup6OFF = buf[6];
                    lQuickServiceBeforePayment = Setup6OFF & 4;
                    lQuickServiceLiveKds = Setup6OFF & 8;

                    // ModernPort is the only two-byte field here, decoded by BitConverter in the
                    // machine's byte order, which puts the low byte first on little-endian
                    // hardware. Any nonzero value is shown as Enabled.
                    sysconf.ModernPort = BitConverter.ToUInt16(buf, 13796);
                    nModernPort = sysconf.ModernPort;

                    sysconf.ByPassItemService = buf[141];
                    nByPassItemService = sysconf.ByPassItemService;
                    sysconf.PaymentRightAfterInvoice = buf[10];
                    nPaymentRightAfterInvoice = sysconf.PaymentRightAfterInvoice;
                    sysconf.ReturnFirstClientServiceChange = buf[140];
                    nReturnFirstClientServiceChange = sysconf.ReturnFirstClientServiceChange;
                    sysconf.OnScreenCompilation = buf[156];
                    nOnScreenCompilation = sysconf.OnScreenCompilation;
                    // Byte 156 has three labelled codes, with 1 as Disabled. An unmapped code
                    // keeps the previous label.
                    switch (sysconf.OnScreenCompilation)
                    {
                        case 0:
                            onScreenCompilation = "Enabled - Quick Service Only";
                            break;
                        case 1:
                            onScreenCompilation = "Disabled";
                            break;
                        case 2:
                            onScreenCompilation = "Enabled";
                            break;
                    }
                    sysconf.ShowRemarksPopupsPrice = buf[164];
                    nShowRemarksPopupsPrice = sysconf.ShowRemarksPopupsPrice;
                    sysconf.PopupAutoCompleteOnMax = buf[166];
                    nPopupAutoCompleteOnMax = sysconf.PopupAutoCompleteOnMax;

                }

                
                // From here each setting becomes one grid row, in the order listed. The used flag
                // is worked out from the raw number, not from the label, so the inverted settings
                // below compare with 0 the other way round.
                string used = "";
                // This setting is inverted. A byte of 0 shows Enabled and Used, 1 shows Disabled
                // and NotUsed, and any other value shows Enabled but NotUsed.
                used = nErrorPrinterMessageRedirection == 0 ? Used : NotUsed;
                val = nErrorPrinterMessageRedirection == 1 ? "Disabled" : "Enabled";
                dgvConfig.Rows.Add("System Config - Configuration", "Error Message Printer Redirection if printer not ready", val, "", used);
                
                val = nLargeModeOrder == 0 ? "Disabled" : "Enabled";
                used = nLargeModeOrder != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Receipt", "Large Mode Order (All items)", val, "", used);
                
                val = nForcedCompilationOrder == 0 ? "Disabled" : "Enabled";
                used = nForcedCompilationOrder != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Receipt", "Forced Compilation Order (All items)", val, "", used);

                val = lCustomerNumberBesideItem == 0 ? "Disabled" : "Enabled";
                used = lCustomerNumberBesideItem != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Receipt", "Customer Number Beside Each Item", val, "", used);
                
                val = lPrintQuantityOne == 0 ? "Disabled" : "Enabled";
                used = lPrintQuantityOne != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Receipt", "Print '1' if Quantity is 1", val, "", used);
                
                // The row shows the menu count itself, not val. It counts as Used unless the count
                // is exactly 10. For example, a stored byte of 2 gives 3 menus and Used.
                val = nNbMenu != 0 ? "Disabled" : "Enabled";
                used = nNbMenu != 10 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Configuration", "Number Of Menu(s)", nNbMenu, "", used);
                
                val = nEnterIsTab == 0 ? "Disabled" : "Enabled";
                used = nEnterIsTab != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Configuration", "Enter = TAB in Backoffice Editor", val, "", used);
                
                // The row shows the level count itself. Only a count of 1, from a stored byte of
                // 0, is NotUsed.
                val = nPriceLevels == 0 ? "Disabled" : "Enabled";
                used = nPriceLevels != 1 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Configuration", "Number of Price Levels", nPriceLevels, "", used);
                
                // Any label other than "Disabled" is shown as Enabled and counted as Used,
                // including the empty string left by an unmapped code.
                val = divisionSortType == "Disabled" ? "Disabled" : "Enabled";
                used = divisionSortType != "Disabled" ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoice Printing (General)", "Sort Items By Big Division On Check", val, "", used);
                
                val = lRemarksTable == 0 ? "Disabled" : "Enabled";
                used = lRemarksTable != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoice Printing (Items)", "Remarks on Table Invoice", val, "", used);
                
                val = lRemarksQuickService == 0 ? "Disabled" : "Enabled";
                used = lRemarksQuickService != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoice Printing (Items)", "Remarks on Quick Service Invoice", val, "", used);
                
                val = lRemarksTakeOut == 0 ? "Disabled" : "Enabled";
                used = lRemarksTakeOut != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoice Printing (Items)", "Remarks on TakeOut/Queue Lane Invoice", val, "", used);
                
                val = lRemarksDelivery == 0 ? "Disabled" : "Enabled";
                used = lRemarksDelivery != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoice Printing (Items)", "Remarks on Delivery Invoice", val, "", used);

                // The row shows the label decoded from byte 7. Only code 1 (Disabled) is NotUsed,
                // so an unmapped code shows an empty value and still counts as Used.
                val = nameQuickService;
                used = nNameQuickService != 1 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Name on Quick Service", val, "", used);
                

                // The row shows the full nameOnTable label rather than val. Only the "Disabled"
                // label is NotUsed.
                val = nameOnTable == "Disabled" ? "Disabled" : "Enabled";
                used = nameOnTable != "Disabled" ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Name On table", nameOnTable, "", used);

                val = nQuickScan == 0 ? "Disabled" : "Enabled";
                used = nQuickScan != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Quick Scan", val, "", used);

                val = nRequireID == 0 ? "Disabled" : "Enabled";
                used = nRequireID != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Require ID to Log on Workstation", val, "", used);

                val = lQuickServiceBeforePayment == 0 ? "Disabled" : "Enabled";
                used = lQuickServiceBeforePayment != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Quick Service Ordered Before Payment", val, "", used);

                val = lQuickServiceLiveKds == 0 ? "Disabled" : "Enabled";
                used = lQuickServiceLiveKds != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Operations", "Quick Service Live at Kitchen Display System", val, "", used);

                // Use Services counts as Used only when its value is exactly 1, and only then are
                // the five service sub-rows added. A value of 2 shows Enabled but NotUsed, and no
                // sub-rows are added.
                val = nUseServices == 0 ? "Disabled" : "Enabled";
                used = nUseServices == 1 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Services", "Use Services", val, "", used);
                if (nUseServices == 1)
                {
                    val = lDynamicServiceAssign == 0 ? "Disabled" : "Enabled";
                    used = lDynamicServiceAssign != 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add("System Config - Services", "Dynamically Assign Service at Order Time", val, "", used);

                    val = lServiceSeparator == 0 ? "Disabled" : "Enabled";
                    used = lServiceSeparator != 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add("System Config - Services", "Service Separator on Order Screen", val, "", used);

                    val = lNoServiceByDefault == 0 ? "Disabled" : "Enabled";
                    used = lNoServiceByDefault != 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add("System Config - Services", "No Service by Default", val, "", used);

                    val = lLinkedItemsSameService == 0 ? "Disabled" : "Enabled";
                    used = lLinkedItemsSameService != 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add("System Config - Services", "Linked Items On The Same Service As Their Parent", val, "", used);

                    // For the bypass setting, code 1 shows Enabled, code 3 shows the
                    // one-item-at-a-time label, and any other code shows Disabled. Only codes 1
                    // and 3 are Used.
                    used = (nByPassItemService == 1 || nByPassItemService == 3) ? Used : NotUsed;
                    if (nByPassItemService == 1)
                        val = "Enabled";
                    if (nByPassItemService != 1 && nByPassItemService != 3)
                        val = "Disabled";
                    if (nByPassItemService == 3)
                        val = "Enabled - One Item At The Time";
                    
                    dgvConfig.Rows.Add("System Config - Services", "Can Bypass Items's Programmed Service", val, "", used);
                }

                // This row and the next are added whether or not services are in use.
                val = lOrderByService == 0 ? "Disabled" : "Enabled";
                used = lOrderByService != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Services", "Order by Service", val, "", used);

                val = nReturnFirstClientServiceChange == 0 ? "Disabled" : "Enabled";
                used = nReturnFirstClientServiceChange != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Services", "Return to First Customer After Service Change", val, "", used);

                // For common reading mode, codes 0 and 1 give a plain row, and code 2 adds the
                // no-open-table note to "Enabled". Any other code adds no row at all.
                val = nCommonChasier == 0 ? "Disabled" : "Enabled";
                used = nCommonChasier != 0 ? Used : NotUsed;
                if (nCommonChasier == 1 || nCommonChasier == 0)
                    dgvConfig.Rows.Add("System Config - Readings", "Common Reading Mode", val, "", used);
                if (nCommonChasier == 2)
                    dgvConfig.Rows.Add("System Config - Readings", "Common Reading Mode", val + " + No Open Table Option", "", used);

                val = nReadingsTotalByMode == 0 ? "Disabled" : "Enabled";
                used = nReadingsTotalByMode != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Readings", "Total By Mode", val, "", used);

                val = nChargedTipCash == 0 ? "Disabled" : "Enabled";
                used = nChargedTipCash != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Tips", "Charged Tip in Cash", val, "", used);

                val = nCashDrawers == 0 ? "Disabled" : "Enabled";
                used = nCashDrawers != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Cash Drawers", "Use Cash Drawer Management", val, "", used);

                val = nShowProgrammedItemPrice == 0 ? "Disabled" : "Enabled";
                used = nShowProgrammedItemPrice != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Screen", "Always Show Programmed Item Price", val, "", used);

                // The row shows the label from byte 156. Only code 1 is NotUsed, so an unmapped
                // code shows an empty or stale label and still counts as Used.
                val = onScreenCompilation;
                used = nOnScreenCompilation != 1 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Screen", "On Screen Compilation", val, "", used);

                // This setting is inverted. A byte of 0 at offset 164 means Enabled and Used, and
                // any nonzero byte shows Disabled and NotUsed.
                val = nShowRemarksPopupsPrice != 0 ? "Disabled" : "Enabled";
                used = nShowRemarksPopupsPrice == 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Screen", "Show Remark and Popup Price", val, "", used);

                val = nPopupAutoCompleteOnMax == 0 ? "Disabled" : "Enabled";
                used = nPopupAutoCompleteOnMax != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Ordering Screen", "Auto Popup Completion on Max. Number of Selection", val, "", used);

                val = nPaymentTransferWithTip == 0 ? "Disabled" : "Enabled";
                used = nPaymentTransferWithTip != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Payments", "Payment Transfer With Tip", val, "", used);

                // This setting is inverted the same way. A byte of 0 at offset 10 shows Enabled
                // and Used, and any nonzero byte shows Disabled.
                val = nPaymentRightAfterInvoice != 0 ? "Disabled" : "Enabled";
                used = nPaymentRightAfterInvoice == 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Payments", "Payment Right After Invoice Printout", val, "", used);

                // The row shows the decoded check-time label. An empty label, which comes from a
                // code other than 0 or 1 or from a file with no record, is NotUsed.
                val = checkOpeningTime == "" ? "Disabled" : "Enabled";
                used = checkOpeningTime != "" ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoicing", "Check Time According to", checkOpeningTime, "", used);

                val = lSelectClientAccount == 0 ? "Disabled" : "Enabled";
                used = lSelectClientAccount != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Invoicing", "Select Client Account Before Printing Invoice", val, "", used);

                // Any nonzero 16-bit value marks Modern Port as Enabled and Used. For example, 0
                // gives Disabled and 1 gives Enabled.
                val = nModernPort == 0 ? "Disabled" : "Enabled";
                used = nModernPort != 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("System Config - Misc", "Modern Port", val, "", used);
                fr.Dispose();
            }
        }

        /// <summary>
        /// Counts the named tip pools in tippool.dat and adds one grid row. The first 25 bytes of
        /// each record are read as its name, and only records with a non-empty name are counted, so
        /// 4 records with 3 names give 3 and Used. A missing file throws from FileMode.Open.
        /// </summary>
        private void ReadTipPool()
        {
            string fileName = DEFAULT_PATH + "tippool.dat";

            // TIPPOOL_STRUCT_FILE sets the record size, and it must be at least 25 for the name
            // read to stay inside buf.
            byte[] buf = new byte[Structs.TIPPOOL_STRUCT_FILE];

            int nCounter = 0;

            using (FileStream fr = new FileStream(fileName, FileMode.Open))
            {
                while (fr.Read(buf, 0, Structs.TIPPOOL_STRUCT_FILE) > 0)
                {
                    // tip is scratch space for one record. Only the running count outlives the
                    // loop.
                    Structs.TIP tip = new Structs.TIP();
                    tip.TipPool = VeloceBuffer.ReadString(buf, 0, 25);

                    if (!string.IsNullOrEmpty(tip.TipPool))
                        nCounter++;

                }
                
                // The grid row holds the count, the fixed number 10 in the fourth column, and Used
                // when at least one pool is named.
                string used = nCounter > 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("Point Of Sales Control", "Tip Pool", nCounter, 10, used);
                fr.Dispose();
            }
        }

        /// <summary>
        /// Counts the named tip scoring systems in file119.dat in the same way as ReadTipPool.
        /// Records whose 25-byte name is empty are skipped, and only the final count reaches the
        /// grid.
        /// </summary>
        private void ReadTipScoring()
        {
            string fileName = DEFAULT_PATH + "file119.dat";
            // TIPSCORING_STRUCT_FILE sets the record size, and it must be at least 25 for the name
            // read.
            byte[] buf = new byte[Structs.TIPSCORING_STRUCT_FILE];
            int nCounter = 0;
            using (FileStream fr = new FileStream(fileName, FileMode.Open))
            {
                // Every record is visited, including those after an empty one, so unnamed records
                // in the middle of the file do not stop the count.
                while (fr.Read(buf, 0, Structs.TIPSCORING_STRUCT_FILE) > 0)
                {
                    Structs.TIP tip = new Structs.TIP();
                    tip.TipScoring = VeloceBuffer.ReadString(buf, 0, 25);


                    if (!string.IsNullOrEmpty(tip.TipScoring))
                        nCounter++;

                }
                
                // The row holds the count, the fixed number 40 in the fourth column, and Used when
                // at least one scoring system is named. For example, a file of 2 named and 5 empty
                // records shows 2 and Used.
                string used = nCounter > 0 ? Used : NotUsed;
                dgvConfig.Rows.Add("Point Of Sales Control", "Tip Scoring Systems", nCounter, 40, used);
                fr.Dispose();
            }
        }

    }
}
