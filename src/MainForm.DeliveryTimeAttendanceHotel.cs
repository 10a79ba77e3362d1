/*
 * Builds the delivery, time-and-attendance and hotel-interface sections of the configuration grid
 * dgvConfig from fixed-size binary records in .dat files under DEFAULT_PATH. Each reader opens its
 * file and reads it one record at a time into a reused byte buffer. It either picks single bytes
 * at fixed offsets or counts records with a non-empty 25-byte description, then adds one row per
 * setting after the loop. The three section readers run only when their interface state equals 1;
 * otherwise, with a valid license, they add a single Status row. Rows appear in the grid in the
 * order the Add calls run, so moving a block reorders the display.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;
using VeloceDiversLib;

namespace FendeZo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Reads livrn.dat, keeps the setting bytes of the last record read in local ints, then
        /// adds the Delivery and Delivery - Dispatch rows. When InterfaceDeliveryState is 1 the
        /// file must exist, because FileMode.Open throws when it does not and nothing here catches
        /// the exception, so it reaches the caller before any row of this section is added.
        /// </summary>
        private void ReadDeliveryConf()
        {
            // Read file livrn.dat
            if (this.InterfaceDeliveryState == 1)
            {
                // DEFAULT_PATH is joined by plain string concatenation, so it must already end
                // with a path separator for livrn.dat to resolve inside that folder.
                String file = this.DEFAULT_PATH + "livrn.dat";
                // One buffer is reused for every record and must hold at least 258 bytes, since
                // the highest index read is 0x101; a smaller struct size makes indexing throw
                // IndexOutOfRangeException. Read fills only as many bytes as it returns, so a
                // short final record keeps the previous record's bytes (or zeros on the first
                // pass) beyond that count.
                byte[] buffer = new byte[Structs.DELIVERYCONF_STRUCT_FILE];

                // init variable
                int nZonage = 0;
                // These zero defaults are what the rows show when livrn.dat is empty and the loop
                // body never runs. In that case most rows read Disabled and NotUsed. The inverted
                // settings (payment mode, cash drawer, kitchen printing) show Enabled and Used,
                // and Invoice Copy shows 1 Copies.
                int nPostalCodeValidation = 0;
                int nStreetValidation = 0;
                int nUseSectors = 0;
                int nInvoiceCopy = 0;
                int nRemarks = 0;
                int nAskPaymentMode = 0;
                int nKeyboard = 0;
                int nDiscountBeforeInvoicing = 0;
                int nDriverCloseMethod = 0;
                int nOrderTransfer = 0;
                int nUncoveredZone = 0;
                int nTypeTelephone = 0;
                int nPrintOrderKitchen = 0;
                int nOpenDatabase = 0;
                int nOpenCashDrawer = 0;
                int nDispatchOrderByBatch = 0;
                int nDispatchBatchInAdvance = 0;
                int nDispatchRefreshRate = 0;
                int nDispatchDriverPriority = 0;
                int nDispatchStartDelay = 0;
                int nDispatchReturnDelay = 0;
                int nDispatchDeliveryDelay = 0;

                // sMode starts as Regular, so an empty file or a mode byte outside 0 to 2 still
                // shows Regular. The other three strings start empty and stay empty when their
                // switch finds no matching case.
                string sMode = "Regular";
                string sOpenDatabase = "";
                string sDriverCloseMethod = "";
                string sConfigState = "";
                string sConfigUsage = "";
                // This FileStream constructor asks for read-write access, so the file must be
                // writable by the process as well as present. The using block releases the handle
                // even if a row Add throws.
                using (FileStream fs = new FileStream(file, FileMode.Open))
                {
                    // Each pass handles one fixed-size record and overwrites every local, so a
                    // file with several records shows only the last one. The loop ends when Read
                    // returns 0 at end of file.
                    while (fs.Read(buffer, 0, Structs.DELIVERYCONF_STRUCT_FILE) > 0)
                    {
                        // The DELIVERY struct is filled straight from single bytes at the offsets
                        // named in each comment, where the comments give the decimal form of the
                        // hex index. Each value therefore lies between 0 and 255.
                        var delivery = new Structs.DELIVERY();

                        // Mode  (Byte 23)
                        delivery.Mode = buffer[0x17];

                        // Street validation  (Byte 17)
                        delivery.StreetValidation = buffer[0x11];

                        // ZIP/postal code validation  (Byte 257)
                        delivery.ZipValidation = buffer[0x101];

                        // Use sectors  (Byte 40)
                        delivery.UseSectors = buffer[0x28];

                        // Zone  (Byte 28)
                        delivery.Zonage = buffer[0x1C];

                        // Invoice copy  (Byte 04)
                        delivery.InvoiceCopy = buffer[0x4];

                        // Remarks length (Byte 240)
                        delivery.Remarks = buffer[0xF0];

                        // On-screen keyboard (Byte 01)
                        delivery.Keyboard = buffer[0x1];

                        // Payment mode selection (Byte 07)
                        delivery.AskPaymentMode = buffer[0x7];

                        // Discount before invoicing (Byte 15)
                        delivery.DiscountBeforeInvoicing = buffer[0xF];

                        // Driver completion method (Byte 16)
                        delivery.DriverCloseMethod = buffer[0x10];

                        // Order transfer (Byte 54)
                        delivery.OrderTransfer = buffer[0x36];

                        // Uncovered zone (Byte 55)
                        delivery.UncoveredZone = buffer[0x37];

                        // Max phone number length (Byte 242)
                        delivery.TypeTelephone = buffer[0xF2];

                        // Print order at kitchen (Byte 05)
                        delivery.PrintOrderKitchen = buffer[0x5];

                        // Open database (Byte 22)
                        delivery.OpenDatabase = buffer[0x16];

                        // Open cash drawer (Byte 14)
                        delivery.OpenCashDrawer = buffer[0xE];

                        // Dispatch Order By Batch (Byte 34)
                        delivery.DispatchOrderByBatch = buffer[0x22];
                        // Dispatch Batches In Advance (Byte 33)
                        delivery.DispatchBatchInAdvance = buffer[0x21];
                        // Dispatch Refresh Rate (Byte 36)
                        delivery.DispatchRefreshRate = buffer[0x24];
                        // Dispatch Driver Priority (Byte 47)
                        delivery.DispatchDriverPriority = buffer[0x2F];
                        // Start Delay (Byte 61)
                        delivery.DispatchStartDelay = buffer[0x3D];
                        // Return Delay (Byte 62)
                        delivery.DispatchReturnDelay = buffer[0x3E];
                        // Delivery Delay (Byte 63)
                        delivery.DispatchDeliveryDelay = buffer[0x3F];

                        // read config
                        nZonage = delivery.Zonage;
                        // The struct only lives for one pass, so copying its fields into the outer
                        // locals is what lets the row-building code after the loop see the values.
                        nStreetValidation = delivery.StreetValidation;
                        nPostalCodeValidation = delivery.ZipValidation;
                        nUseSectors = delivery.UseSectors;
                        nInvoiceCopy = delivery.InvoiceCopy;
                        nRemarks = delivery.Remarks;
                        nKeyboard = delivery.Keyboard;
                        nAskPaymentMode = delivery.AskPaymentMode;
                        nDiscountBeforeInvoicing = delivery.DiscountBeforeInvoicing;
                        nDriverCloseMethod = delivery.DriverCloseMethod;
                        nOrderTransfer = delivery.OrderTransfer;
                        nUncoveredZone = delivery.UncoveredZone;
                        nTypeTelephone = delivery.TypeTelephone;
                        nPrintOrderKitchen = delivery.PrintOrderKitchen;
                        nOpenDatabase = delivery.OpenDatabase;
                        nOpenCashDrawer = delivery.OpenCashDrawer;
                        nDispatchOrderByBatch = delivery.DispatchOrderByBatch;
                        nDispatchBatchInAdvance = delivery.DispatchBatchInAdvance;
                        nDispatchRefreshRate = delivery.DispatchRefreshRate;
                        nDispatchDriverPriority = delivery.DispatchDriverPriority;
                        nDispatchStartDelay = delivery.DispatchStartDelay;
                        nDispatchReturnDelay = delivery.DispatchReturnDelay;
                        nDispatchDeliveryDelay = delivery.DispatchDeliveryDelay;

                        // Maps the mode byte to its display text; for example, a byte of 2 shows
                        // Dispatch. Any other value leaves sMode at its previous text.
                        switch (delivery.Mode)
                        {
                            case 0:
                                sMode = "Regular";
                                break;
                            case 1:
                                sMode = "Drivers return confirmation";
                                break;
                            case 2:
                                sMode = "Dispatch";
                                break;
                        }

                        // Texts for driver close bytes 0 to 2. The Driver Selection Method row
                        // uses this text as its value, so any other byte shows an empty cell, or
                        // the text left by an earlier record.
                        switch (delivery.DriverCloseMethod)
                        {
                            case 0:
                                sDriverCloseMethod = "One Order At The Time (With Invoice Viewing)";
                                break;
                            case 1:
                                sDriverCloseMethod = "Multiple Order At A Time";
                                break;
                            case 2:
                                sDriverCloseMethod = "Multiple Order At A Time (With Information)";
                                break;
                        }

                        // Four texts for bytes 0 to 3; for example, 3 shows Enabled - TakeOut. A
                        // byte above 3 keeps the prior string, which is empty on the first record.
                        switch (delivery.OpenDatabase)
                        {
                            case 0:
                                sOpenDatabase = "Disabled";
                                break;
                            case 1:
                                sOpenDatabase = "Enabled - Quick Service + TakeOut";
                                break;
                            case 2:
                                sOpenDatabase = "Enabled - Quick Service";
                                break;
                            case 3:
                                sOpenDatabase = "Enabled - TakeOut";
                                break;
                        }
                    }

                    // Open Database (Byte 22)
                    sConfigState = (nOpenDatabase == 0) ? "Disabled" : "Enabled";
                    // The Open Database row shows the switch text in its value cell rather than
                    // sConfigState. Usage is Used for any nonzero byte, so a byte of 2 shows
                    // Enabled - Quick Service and Used.
                    sConfigUsage = (nOpenDatabase != 0) ? Used : NotUsed;
                    // Every row passed to dgvConfig has five cells in this order: section, setting
                    // name, displayed value, a fixed number or empty string, and the usage flag.
                    // The grid's columns must follow that order for the cells to land correctly.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Open Database",
                        sOpenDatabase,
                        "",
                        sConfigUsage
                    });

                    // Mode (Byte 23)
                    sConfigState = (sMode == "Inactive") ? "Disabled" : "Enabled";
                    // The mode switch only ever assigns Regular, Drivers return confirmation or
                    // Dispatch, so sMode never equals Inactive here and the Mode row is always
                    // marked Used.
                    sConfigUsage = (sMode != "Inactive") ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Mode",
                        sMode,
                        "",
                        sConfigUsage
                    });

                    // Use Zone (Byte 28)
                    sConfigState = (nZonage == 0) ? "Disabled" : "Enabled";
                    // Most settings from here follow one rule: a byte of 0 shows Disabled and
                    // NotUsed, and any nonzero byte shows Enabled and Used. The exceptions are
                    // noted where they occur.
                    sConfigUsage = (nZonage != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Use Zone",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // The Uncovered Zone row is added only when the zone byte is exactly 1. A zone
                    // byte of 2 shows Use Zone as Enabled yet adds no Uncovered Zone row.
                    if (nZonage == 1)
                    {
                        // Uncovered Zone (Byte 55)
                        sConfigState = (nUncoveredZone == 0) ? "Disabled" : "Enabled"; ;
                        sConfigUsage = (nUncoveredZone != 0) ? Used : NotUsed;
                        this.dgvConfig.Rows.Add(new object[] {
                            "Delivery",
                            "Uncovered Zone",
                            sConfigState,
                            "",
                            sConfigUsage
                        });
                    }

                    // Street Validation (Byte 17)
                    sConfigState = (nStreetValidation == 0) ? "Disabled" : "Enabled";
                    // Street validation follows the common zero/nonzero rule; a byte of 1 shows
                    // Enabled and Used.
                    sConfigUsage = (nStreetValidation != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Street Validation",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // ZIP/postal code Validation (Byte 257)
                    sConfigState = (nPostalCodeValidation == 0) ? "Disabled" : "Enabled";
                    // Postal code validation comes from offset 0x101, the highest one read, which
                    // is why the buffer must reach 258 bytes.
                    sConfigUsage = (nPostalCodeValidation != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Postal Code Validation",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Use Sectors (Byte 40)
                    sConfigState = (nUseSectors == 0) ? "Disabled" : "Enabled";
                    // Use Sectors follows the common rule, so any nonzero sector byte marks the
                    // row Enabled and Used.
                    sConfigUsage = (nUseSectors != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Use Sectors",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Invoice copy (Byte 4)
                    sConfigState = (nInvoiceCopy == 1) ? "Disabled" : "Enabled";
                    // Usage here is Used for any nonzero byte, independent of the text picked
                    // below.
                    sConfigUsage = (nInvoiceCopy != 0) ? Used : NotUsed;
                    // Only a byte of 1 shows the state text, which reads Disabled while the row is
                    // still marked Used. A byte of 2 shows 2 Copies, and every other value shows
                    // the byte plus one. So 0 shows 1 Copies marked NotUsed, and 3 shows 4 Copies
                    // marked Used. All three branches put 99 in the fourth cell.
                    if (nInvoiceCopy == 1)
                    {
                        this.dgvConfig.Rows.Add(new object[] {
                            "Delivery",
                            "Invoice Copy",
                            sConfigState,
                            99,
                            sConfigUsage
                        });
                    }
                    else if (nInvoiceCopy != 2)
                    {
                        this.dgvConfig.Rows.Add(new object[] {
                            "Delivery",
                            "Invoice Copy",
                            string.Format("{0} Copies", nInvoiceCopy + 1),
                            99,
                            sConfigUsage
                        });
                    }
                    else
                    {
                        this.dgvConfig.Rows.Add(new object[] {
                            "Delivery",
                            "Invoice Copy",
                            string.Format("{0} Copies", nInvoiceCopy),
                            99,
                            sConfigUsage
                        });
                    }

                    // On-Screen Keyboard (Byte 01)
                    sConfigState = (nKeyboard == 0) ? "Disabled" : "Enabled";
                    // Keyboard follows the common rule: 0 shows Disabled and NotUsed, nonzero
                    // shows Enabled and Used.
                    sConfigUsage = (nKeyboard != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "On-Screen Keyboard",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Payment mode selection (Byte 7)
                    sConfigState = (nAskPaymentMode != 0) ? "Disabled" : "Enabled";
                    // Payment mode selection is inverted from the common rule. A byte of 0 shows
                    // Enabled and Used, and any nonzero byte shows Disabled and NotUsed.
                    sConfigUsage = (nAskPaymentMode == 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Payment Mode Selection",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Ask For Discount Before Printing Invoice (Byte 15)
                    sConfigState = (nDiscountBeforeInvoicing == 0) ? "Disabled" : "Enabled";
                    // Discount before invoicing follows the common zero/nonzero rule.
                    sConfigUsage = (nDiscountBeforeInvoicing != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Ask For A Discount Before Printing Invoice",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Driver selection method (Byte 16)
                    sConfigUsage = (nDriverCloseMethod != 0) ? Used : NotUsed;
                    // No state is computed for this row. Its value is the text from the driver
                    // close switch, and usage is Used for any nonzero byte, so 0 shows the
                    // one-order text marked NotUsed.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Driver Selection Method",
                        sDriverCloseMethod,
                        "",
                        sConfigUsage
                    });

                    // Order transfer (Byte 54)
                    sConfigState = (nOrderTransfer == 0) ? "Disabled" : "Enabled";
                    // Order transfer follows the common rule; a byte of 0 shows Disabled and
                    // NotUsed.
                    sConfigUsage = (nOrderTransfer != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Order Transfer",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Max phone number (Byte 242)
                    sConfigState = (nTypeTelephone > 0) ? "Enabled" : "Disabled";
                    // The phone-length byte appears both in the setting label and as a state. A
                    // byte of 10 gives the label Max Phone Number Length (10) with Enabled and
                    // Used. A byte of 0 gives Max Phone Number Length (0) with Disabled and
                    // NotUsed.
                    sConfigUsage = (nTypeTelephone > 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        string.Format("Max Phone Number Length ({0})", nTypeTelephone),
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Print Orders At Kitchen (Byte 5)
                    sConfigState = (nPrintOrderKitchen == 1) ? "Disabled" : "Enabled";
                    // Only a byte of 1 shows Disabled, and usage is Used only for 0 and 2. So 0
                    // gives Enabled and Used; 1 gives Disabled and NotUsed; 2 gives Enabled and
                    // Used plus the extra row below; 3 gives Enabled and NotUsed.
                    sConfigUsage = ((nPrintOrderKitchen == 0) || (nPrintOrderKitchen == 2)) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Print Orders At Kitchen",
                        sConfigState,
                        "",
                        sConfigUsage
                    });
                    // A kitchen-print byte of 2 adds a second row. Inside this branch the byte is
                    // known to be 2, so that row always shows Enabled and Used.
                    if (nPrintOrderKitchen == 2)
                    {
                        // Print Only If There Is No Invoice At Same Printer (Byte 5) = 2
                        sConfigState = (nPrintOrderKitchen != 2) ? "Disabled" : "Enabled"; ;
                        sConfigUsage = (nPrintOrderKitchen == 2) ? Used : NotUsed;
                        this.dgvConfig.Rows.Add(new object[] {
                            "Delivery",
                            "Print Only If There Is No Invoice At Same Printer",
                            sConfigState,
                            "",
                            sConfigUsage
                        });
                    }

                    // Open Cash Drawer (Byte 14)
                    sConfigState = (nOpenCashDrawer != 0) ? "Disabled" : "Enabled";
                    // The cash drawer setting is inverted like payment mode. A byte of 0 shows
                    // Enabled and Used, and nonzero shows Disabled and NotUsed.
                    sConfigUsage = (nOpenCashDrawer == 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Open The Cash Drawer",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Remarks length (Byte 240)
                    sConfigUsage = (nRemarks != 0) ? Used : NotUsed;
                    // The remarks byte itself goes in the value cell, with the fixed number 3 in
                    // the fourth cell. Usage is Used for any nonzero length, so 40 shows 40 and
                    // Used.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Open Fields Remarks",
                        nRemarks,
                        3,
                        sConfigUsage
                    });

                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Open Fields Remarks",
                        nRemarks,
                        3,
                        sConfigUsage
                    });

                    // Dispatch Batch In Advance (Byte 33)
                    sConfigUsage = (nDispatchBatchInAdvance != 0) ? Used : NotUsed;
                    // The dispatch rows use the section Delivery - Dispatch and show raw byte
                    // values. They are added whatever the mode byte holds, not only when the mode
                    // is Dispatch.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Batches In Advance",
                        nDispatchBatchInAdvance,
                        "",
                        sConfigUsage
                    });

                    // Dispatch Order By Batch (Byte 34)
                    sConfigUsage = (nDispatchOrderByBatch != 0) ? Used : NotUsed;
                    // The orders-per-batch byte is shown as a bare number; 0 is shown as 0 and
                    // marked NotUsed.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Number Of Orders Per Batch",
                        nDispatchOrderByBatch,
                        "",
                        sConfigUsage
                    });

                    // Dispatch Refresh Rate (Byte 36)
                    sConfigUsage = (nDispatchRefreshRate != 0) ? Used : NotUsed;
                    // The refresh rate gets a seconds suffix, so a byte of 5 shows 5 sec(s). and
                    // Used. The start, return and delivery delays below show the bare number with
                    // no unit.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Screen Refresh Delay",
                        string.Format("{0} sec(s).", nDispatchRefreshRate),
                        "",
                        sConfigUsage
                    });

                    // Driver Priority With T&A (Byte 47)
                    sConfigState = (nDispatchDriverPriority == 0) ? "Disabled" : "Enabled";
                    // Driver priority is the only dispatch setting shown as Enabled or Disabled
                    // rather than as a number.
                    sConfigUsage = (nDispatchDriverPriority != 0) ? Used : NotUsed;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Driver Priority with Time and Attendance",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // Dispatch Start Delay (Byte 61)
                    sConfigUsage = (nDispatchStartDelay != 0) ? Used : NotUsed;
                    // Start delay shows the raw byte; a byte of 0 shows 0 and NotUsed.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Start Delay",
                        nDispatchStartDelay,
                        "",
                        sConfigUsage
                    });

                    // Dispatch Return Delay (Byte 62)
                    sConfigUsage = (nDispatchReturnDelay != 0) ? Used : NotUsed;
                    // Return delay follows the same raw-number display as the start delay.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Return Delay",
                        nDispatchReturnDelay,
                        "",
                        sConfigUsage
                    });

                    // Dispatch Delivery Delay (Byte 63)
                    sConfigUsage = (nDispatchDeliveryDelay != 0) ? Used : NotUsed;
                    // Delivery delay is the last row of the delivery section, and it is added
                    // after every other delivery row.
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery - Dispatch",
                        "Delivery Delay",
                        nDispatchDeliveryDelay,
                        "",
                        sConfigUsage
                    });

                    fs.Dispose();
                }
            }
            else
            {
                // When the delivery interface is off, a single Status row stands for the whole
                // section, and only if IsValidLicense is true. With an invalid license, this
                // section adds nothing.
                if (IsValidLicense)
                    this.dgvConfig.Rows.Add(new object[] {
                        "Delivery",
                        "Status",
                        MainForm.DisabledOnLicense,
                        "",
                        MainForm.NotUsed
                    });
            }
        }

        /// <summary>
        /// Reads horocfg.dat when InterfaceHorodateurState is 1. It adds a Time Attendance status
        /// row, then the detail rows and the counts from five more files when the enable byte is 0.
        /// A missing file throws from FileMode.Open and is not caught here.
        /// </summary>
        private void ReadHorodateurConf()
        {
            // Read file horocfg.dat
            if (InterfaceHorodateurState == 1)
            {
                // As with livrn.dat, DEFAULT_PATH must end with a separator because the name is
                // appended by concatenation.
                String file = DEFAULT_PATH + "horocfg.dat";
                // The buffer must hold at least 59 bytes, because the highest index read is 0x3A.
                byte[] buffer = new byte[Structs.HORODATEURCONF_STRUCT_SIZE];

                // init variable
                int nEnable = 0;
                int nAccessPunchIn = 0;
                int nOutReading = 0;
                int nPrintInventorySpecial = 0;
                int nUsePassword = 0;
                int nEndOfShift = 0;
                int nDecimalReport = 0;
                int nPayrollCodeReport = 0;

                string sEndOfShift = "";

                using (FileStream fs = new FileStream(file, FileMode.Open))
                {
                    // Each pass overwrites the locals, so a file with several records shows the
                    // last one; an empty file leaves every value at 0.
                    while (fs.Read(buffer, 0, Structs.HORODATEURCONF_STRUCT_SIZE) > 0)
                    {
                        // Each byte goes into the HORODATEUR struct and straight into its outer
                        // local in the same step, so the values survive past the loop.
                        var hor = new Structs.HORODATEUR();

                        // Enable  (Byte 36)
                        hor.Enable = buffer[0x24];
                        nEnable = hor.Enable;

                        // Access on Punch  (Byte 16)
                        hor.AccessPunchIn = buffer[0x10];
                        nAccessPunchIn = hor.AccessPunchIn;

                        // Punch-out on Z Reading  (Byte 17)
                        hor.OutReading = buffer[0x11];
                        nOutReading = hor.OutReading;

                        // Print Inventory Special (Byte 18)
                        hor.PrintInventorySpecial = buffer[0x12];
                        nPrintInventorySpecial = hor.PrintInventorySpecial;

                        // Use Password (Byte 26)
                        hor.UsePassword = buffer[0x1A];
                        nUsePassword = hor.UsePassword;

                        // End of Shift During EOD (Byte 58)
                        hor.EndOfShift = buffer[0x3A];
                        nEndOfShift = hor.EndOfShift;

                        // Decimal Report  (Byte 35)
                        hor.DecimalReport = buffer[0x23];
                        nDecimalReport = hor.DecimalReport;

                        // Payroll code report (Byte 33)
                        hor.PayrollCodeReport = buffer[0x21];
                        nPayrollCodeReport = hor.PayrollCodeReport;

                        // End of Shift During EOD (Byte 58)
                        switch (hor.EndOfShift)
                        {
                            // Only bytes 0, 1 and 3 have texts. A byte of 2 leaves sEndOfShift
                            // empty, or at an earlier record's text, while the row below still
                            // marks it Used because the byte is nonzero.
                            case 0:
                                sEndOfShift = "Disabled";
                                break;
                            case 1:
                                sEndOfShift = "Enabled";
                                break;
                            case 3:
                                sEndOfShift = "Enabled - According to schedule";
                                break;
                        }
                    }

                    // Status (Byte 36)
                    string sConfigUsage = (nEnable == 0) ? Used : NotUsed;
                    // The status is inverted from the common rule. A byte of 0 shows Enabled and
                    // Used, 1 shows Disabled and NotUsed, and any other value shows Enabled but
                    // NotUsed.
                    string sConfigState = (nEnable == 1) ? "Disabled" : "Enabled"; ;
                    this.dgvConfig.Rows.Add(new object[] {
                        "Time Attendance",
                        "Status",
                        sConfigState,
                        "",
                        sConfigUsage
                    });

                    // The detail rows and the five file readers run only when the enable byte is
                    // 0, the same value that shows Enabled above. The readers are called inside
                    // this using block, so horocfg.dat stays open while files 158, 160, 163, 162
                    // and 161 are read. That call order is also the order of their rows in the
                    // grid. A missing file throws from its reader and stops the readers after it.
                    if (nEnable == 0)
                    {
                        // Payroll Code Report (Byte 33)
                        sConfigUsage = (nPayrollCodeReport != 0) ? Used : NotUsed;
                        // Payroll code report follows the common rule: 0 shows Disabled and
                        // NotUsed, and nonzero shows Enabled and Used.
                        sConfigState = (nPayrollCodeReport == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Payroll Code Report",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // Decimal Report (Byte 35)
                        sConfigUsage = (nDecimalReport != 0) ? Used : NotUsed;
                        // Decimal report uses the same zero/nonzero rule as the payroll row above.
                        sConfigState = (nDecimalReport == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Decimal Report",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // Access on Punch (Byte 16)
                        sConfigUsage = (nAccessPunchIn != 0) ? Used : NotUsed;
                        // Access on punch follows the common rule.
                        sConfigState = (nAccessPunchIn == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Access on Punch",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // Punch-out on Z Reading (Byte 17)
                        sConfigUsage = (nOutReading != 0) ? Used : NotUsed;
                        // Punch-out on Z reading follows the common rule.
                        sConfigState = (nOutReading == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Punch-out on Z reading",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // Print Inventory Special (Byte 18)
                        sConfigUsage = (nPrintInventorySpecial != 0) ? Used : NotUsed;
                        // Print inventory special follows the common rule.
                        sConfigState = (nPrintInventorySpecial == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Print Inventory Special",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // Use Password (Byte 26)
                        sConfigUsage = (nUsePassword != 0) ? Used : NotUsed;
                        // Use password follows the common rule.
                        sConfigState = (nUsePassword == 0) ? "Disabled" : "Enabled";
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "Use Password",
                            sConfigState,
                            "",
                            sConfigUsage
                        });

                        // End of Shift During EOD (Byte 58)
                        sConfigUsage = (nEndOfShift != 0) ? Used : NotUsed;
                        // This row shows the end-of-shift text from the switch instead of a state
                        // string; usage is Used for any nonzero byte.
                        this.dgvConfig.Rows.Add(new object[] {
                            "Time Attendance",
                            "End of shift during EOD",
                            sEndOfShift,
                            "",
                            sConfigUsage
                        });

                        // Departements (file 158)
                        ReadDepartementHorodateur();

                        // Shifts (file 160)
                        ReadShiftHorodateur();

                        // Shedule Template (file 163)
                        ReadCeduleTemplateHorodateur();

                        // Breaks (file 162)
                        ReadPauseHorodateur();

                        // Meal plans (file 161)
                        ReadRepasHorodateur();
                    }
                    fs.Dispose();
                }
            }
            else
            {
                // The license row uses the section text Time and attendance, which differs from
                // the Time Attendance text of the rows added when the interface is on.
                if (IsValidLicense)
                    this.dgvConfig.Rows.Add(new object[] {
                        "Time and attendance",
                        "Status",
                        MainForm.DisabledOnLicense,
                        "",
                        MainForm.NotUsed
                    });
            }
        }

        /// <summary>
        /// Counts meal plans in file161.dat. Each record whose 25-byte field at offset 0, as
        /// returned by VeloceBuffer.ReadString, is not null or empty adds one, and a single row
        /// then shows the total. It checks no interface state itself; in the shown code it is
        /// reached only from the enabled branch of ReadHorodateurConf.
        /// </summary>
        private void ReadRepasHorodateur()
        {
            // Read file file161.dat
            String file = this.DEFAULT_PATH + "file161.dat";
            // The record size comes from Structs, and each record contributes only the 0x19 bytes
            // read at its start.
            byte[] buffer = new byte[Structs.REPASHORODATEUR_STRUCT_FILE];
            
            // init variable
            int nTotalRepas = 0;
            string sConfigUsage;
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // Blank records are skipped in the count rather than ending the loop. So entries
                // in records 1 and 3 with record 2 blank give a total of 2.
                while (fs.Read(buffer, 0, Structs.REPASHORODATEUR_STRUCT_FILE) > 0)
                {
                    // Repas  (Byte 1 to 25)
                    var stru = new Structs.HORODATEUR
                    {
                        Repas = VeloceBuffer.ReadString(buffer, 0x00, 0x19)
                    };

                    // get total
                    if (!(string.IsNullOrEmpty(stru.Repas)))
                        nTotalRepas++;
                }

                // An empty file, or one whose descriptions all read as empty, gives 0 and NotUsed.
                // The fixed 40 goes in the fourth cell.
                sConfigUsage = (nTotalRepas > 0) ? Used : NotUsed;
                this.dgvConfig.Rows.Add(new object[] {
                    "Time Attendance",
                    "Meal Plan",
                    nTotalRepas,
                    40,
                    sConfigUsage
                });

                fs.Dispose();
            }
        }

        /// <summary>
        /// Counts breaks in file162.dat the same way: one per record whose 25-byte description at
        /// offset 0 is not null or empty.
        /// </summary>
        private void ReadPauseHorodateur()
        {
            // Read file file162.dat
            String file = this.DEFAULT_PATH + "file162.dat";
            // The buffer is sized by the break record size from Structs and reused for every
            // record.
            byte[] buffer = new byte[Structs.PAUSEHORODATEUR_STRUCT_FILE];
            
            // init variable
            int nTotalPauses = 0;
            string sConfigUsage;
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // Each pass builds a throwaway HORODATEUR only to hold the description string
                // before the empty test.
                while (fs.Read(buffer, 0, Structs.PAUSEHORODATEUR_STRUCT_FILE) > 0)
                {
                    // Pause  (Byte 1 to 25)
                    var stru = new Structs.HORODATEUR
                    {
                        Pause = VeloceBuffer.ReadString(buffer, 0x00, 0x19)
                    };

                    // get total
                    if (!(string.IsNullOrEmpty(stru.Pause)))
                        nTotalPauses++;
                }

                // Zero breaks give NotUsed, and any count above zero gives Used; the fourth cell
                // holds 40.
                sConfigUsage = (nTotalPauses > 0) ? Used : NotUsed;
                this.dgvConfig.Rows.Add(new object[] {
                    "Time Attendance",
                    "Breaks",
                    nTotalPauses,
                    40,
                    sConfigUsage
                });

                fs.Dispose();
            }
        }

        /// <summary>
        /// Counts schedule templates in file163.dat, one per record whose 25-byte description at
        /// offset 0 is not null or empty.
        /// </summary>
        private void ReadCeduleTemplateHorodateur()
        {
            // Read file file163.dat
            String file = this.DEFAULT_PATH + "file163.dat";
            // The buffer is sized by the schedule record size from Structs; only its first 0x19
            // bytes are examined.
            byte[] buffer = new byte[Structs.CEDULEHORODATEUR_STRUCT_FILE];
            
            // init variable
            int nTotalCedule = 0;
            string sConfigUsage;
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // Reading continues to end of file regardless of blank records, so the count
                // covers the whole file.
                while (fs.Read(buffer, 0, Structs.CEDULEHORODATEUR_STRUCT_FILE) > 0)
                {
                    // JourDescriptions  (Byte 1 to 25)
                    var stru = new Structs.HORODATEUR
                    {
                        CeduleTemplate = VeloceBuffer.ReadString(buffer, 0x00, 0x19)
                    };

                    // get total
                    if (!(string.IsNullOrEmpty(stru.CeduleTemplate)))
                        nTotalCedule++;
                }

                // The total is shown under Schedule Template with 40 in the fourth cell; a total
                // of 0 is marked NotUsed.
                sConfigUsage = (nTotalCedule > 0) ? Used : NotUsed;
                this.dgvConfig.Rows.Add(new object[] {
                    "Time Attendance",
                    "Schedule Template",
                    nTotalCedule,
                    40,
                    sConfigUsage
                });

                fs.Dispose();
            }
        }

        /// <summary>
        /// Counts shifts in file160.dat, one per record whose 25-byte description at offset 0 is
        /// not null or empty.
        /// </summary>
        private void ReadShiftHorodateur()
        {
            // Read file file160.dat
            String file = this.DEFAULT_PATH + "file160.dat";
            // The buffer is sized by the shift record size from Structs and reused for every
            // record.
            byte[] buffer = new byte[Structs.SHIFTHORODATEUR_STRUCT_FILE];
            
            // init variable
            var nTotalShift = 0;
            string sConfigUsage;
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // For example, a file of four records with three named shifts gives a total of 3.
                while (fs.Read(buffer, 0, Structs.SHIFTHORODATEUR_STRUCT_FILE) > 0)
                {
                    // DescriptionShift  (Byte 1 to 25)
                    var stru = new Structs.HORODATEUR
                    {
                        DescriptionShift = VeloceBuffer.ReadString(buffer, 0x00, 0x19)
                    };

                    // get total
                    if (!(string.IsNullOrEmpty(stru.DescriptionShift)))
                        nTotalShift++;
                }

                // The shift row is the only count row with 10 rather than 40 in its fourth cell.
                sConfigUsage = (nTotalShift > 0) ? Used : NotUsed;
                this.dgvConfig.Rows.Add(new object[] {
                    "Time Attendance",
                    "Shifts",
                    nTotalShift,
                    10,
                    sConfigUsage
                });

                fs.Dispose();
            }
        }

        /// <summary>
        /// Counts departments in file158.dat, one per record whose 25-byte description at offset 0
        /// is not null or empty. Its row is the first count row added under Time Attendance.
        /// </summary>
        private void ReadDepartementHorodateur()
        {
            // Read file file158.dat
            String file = this.DEFAULT_PATH + "file158.dat";
            // This reader sizes its buffer with the department struct size constant from Structs.
            byte[] buffer = new byte[Structs.DEPARTEMENTHORODATEUR_STRUCT_SIZE];

            // init variable
            var nTotalDepartement = 0;
            string sConfigUsage;
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                // Blank department records are read and skipped, so they lower neither the count
                // nor the range scanned.
                while (fs.Read(buffer, 0, Structs.DEPARTEMENTHORODATEUR_STRUCT_SIZE) > 0)
                {
                    // DescriptionDepartment  (Byte 1 to 25)
                    var stru = new Structs.HORODATEUR
                    {
                        DescriptionDepartment = VeloceBuffer.ReadString(buffer, 0x00, 0x19)
                    };

                    // get total
                    if (!(string.IsNullOrEmpty(stru.DescriptionDepartment)))
                        nTotalDepartement++;
                }

                // Zero departments give NotUsed; any other total gives Used, with 40 in the fourth
                // cell.
                sConfigUsage = (nTotalDepartement > 0) ? Used : NotUsed;
                this.dgvConfig.Rows.Add(new object[] {
                    "Time Attendance",
                    "Departments",
                    nTotalDepartement,
                    40,
                    sConfigUsage
                });

                fs.Dispose();
            }
        }

        /// <summary>
        /// Reads file73.dat when InterfaceHotelState is 1. It shows the protocol name and the
        /// TCP/IP, folio and customer-number settings of the last record read.
        /// </summary>
        private void ReadHotelInterfaceConf()
        {
            // Read file file73.dat
            if (this.InterfaceHotelState == 1)
            {
                // DEFAULT_PATH must end with a separator here too, since the file name is
                // concatenated onto it.
                String file = this.DEFAULT_PATH + "file73.dat";
                // The buffer must hold at least 75 bytes, because the highest index read is 0x4A.
                byte[] buffer = new byte[Structs.HOTELINTERFACECONF_STRUCT_SIZE];

                // init variable
                var sProtocol = "Inactive";

                // sProtocol starts as Inactive, so an empty file or a protocol byte of 0 shows
                // Inactive and NotUsed, and so does an unknown byte on the first record.
                int nTCPIP = 0;
                int nAskFolio = 0;
                int nAskCustomer = 0;

                using (var fs = new FileStream(file, FileMode.Open))
                {
                    // Each pass overwrites the locals, so with several records the rows describe
                    // the last one.
                    while (fs.Read(buffer, 0, Structs.HOTELINTERFACECONF_STRUCT_SIZE) > 0)
                    {
                        var stru = new Structs.HOTELINTERFACE();

                        // Protocol  (Byte 0)
                        stru.Protocol = buffer[0x0];

                        // TCPIP  (Byte 74)
                        stru.TCPIP = buffer[0x4A];
                        nTCPIP = stru.TCPIP;

                        // Ask folio  (Byte 3)
                        stru.AskFolio = buffer[0x3];

                        // Ask customer number  (Byte 5)
                        stru.AskCustomer = buffer[0x5];

                        // read config
                        nTCPIP = stru.TCPIP;
                        nAskFolio = stru.AskFolio;
                        nAskCustomer = stru.AskCustomer;

                        // Read config
                        switch (stru.Protocol)
                        {
                            // Protocol bytes 0 to 6 each have a name; for example, 5 shows
                            // RestHotel. The default case keeps the text from before.
                            case 0:
                                sProtocol = "Inactive";
                                break;
                            case 1:
                                sProtocol = "Manual";
                                break;
                            case 2:
                                sProtocol = "Aubergiste";
                                break;
                            case 3:
                                sProtocol = "Micros 4700 (with inquiry)";
                                break;
                            case 4:
                                sProtocol = "Micros 4700 (without inquiry)";
                                break;
                            case 5:
                                sProtocol = "RestHotel";
                                break;
                            case 6:
                                sProtocol = "Sepaq";
                                break;
                            default:
                                break;
                        }
                    }

                    // Usage compares the protocol text, not the byte, so only the Inactive name
                    // gives NotUsed.
                    string sConfigUsage = (sProtocol != "Inactive") ? Used : NotUsed; 
                    this.dgvConfig.Rows.Add(new object[] {
                        "Hotel Interface",
                        "Protocol",
                        sProtocol,
                        "",
                        sConfigUsage
                    });

                    sConfigUsage = (nTCPIP != 0) ? Used : NotUsed; 
                    // Only a byte of exactly 1 counts as TCP/IP enabled; every other value gets
                    // the serial-connection note. A byte of 2 shows Disabled - Using Serial
                    // Connection yet is marked Used, because usage only tests for nonzero.
                    var sTCPIPOFF = (nTCPIP != 1) ? "Disabled" : "Enabled";
                    if (sTCPIPOFF == "Enabled")
                        this.dgvConfig.Rows.Add(new object[] {
                            "Hotel Interface",
                            "TCP/IP",
                            sTCPIPOFF,
                            "",
                            sConfigUsage
                        });
                    else
                        this.dgvConfig.Rows.Add(new object[] {
                            "Hotel Interface",
                            "TCP/IP",
                            sTCPIPOFF + " - Using Serial Connection",
                            "",
                            sConfigUsage
                        });

                    sConfigUsage = (nAskFolio != 0) ? Used : NotUsed; 
                    // The folio and customer prompts use the same rule: only 1 shows Enabled, and
                    // usage is Used for any nonzero byte, so 2 shows Disabled but Used.
                    var sAskFolioOFF = (nAskFolio != 1) ? "Disabled" : "Enabled";
                    this.dgvConfig.Rows.Add(new object[] {
                        "Hotel Interface",
                        "Ask Folio",
                        sAskFolioOFF,
                        "",
                        sConfigUsage
                    });

                    sConfigUsage = (nAskCustomer != 0) ? Used : NotUsed; 
                    // The customer-number row is the last hotel row added; its value text is built
                    // just like the folio text.
                    var sAskCustomerOFF = (nAskCustomer != 1) ? "Disabled" : "Enabled";
                    this.dgvConfig.Rows.Add(new object[] {
                        "Hotel Interface",
                        "Ask Customer Number",
                        sAskCustomerOFF,
                        "",
                        sConfigUsage
                    });

                    fs.Dispose();
                }
            }
            else
            {
                // With the hotel interface off, a single Status row is added only when
                // IsValidLicense is true; otherwise this section adds nothing.
                if (IsValidLicense)
                    this.dgvConfig.Rows.Add(new object[] {
                        "Hotel Interface",
                        "Status",
                        MainForm.DisabledOnLicense,
                        "",
                        MainForm.NotUsed
                    });
            }
        }
    }
}
