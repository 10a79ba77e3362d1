/*
 * ReadCaisse reads file12.dat from DEFAULT_PATH as a run of fixed-size binary records, one per
 * workstation, and turns each record into rows of the dgvConfig grid. Each record is labelled
 * "Workstation #n" and starts with a description row. Its settings are decoded from fixed byte
 * offsets, bit masks and code tables into readable labels. Each row carries a value and a
 * Used/NotUsed marker. The shared strValue and strUsed strings are rewritten section by section,
 * and three counters gather PAX terminal totals across all records. After the last record, four
 * summary rows report those totals.
 */
using MySql.Data.MySqlClient;
using MySqlX.XDevAPI;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Security.AccessControl;
using System.Windows.Forms;
using VeloceDiversLib;
using static Org.BouncyCastle.Math.EC.ECCurve;
using static System.Collections.Specialized.BitVector32;
using static System.Windows.Forms.AxHost;
using Button = System.Windows.Forms.Button;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using MessageBox = System.Windows.Forms.MessageBox;

namespace FendeZo
{
    public partial class MainForm : Form
    {
        #region Private Methods
        /// <summary>
        /// Works synchronously on the calling thread and appends to dgvConfig without clearing it,
        /// so the caller decides whether earlier rows stay. Nothing here catches exceptions. A
        /// missing file or a failed read leaves the grid holding whatever rows were added before
        /// the failure.
        /// </summary>
        private void ReadCaisse()
        {
            #region Caisse VELFRONT.swf
            // The path is built by plain string concatenation, so DEFAULT_PATH must already end
            // with a directory separator for the file name to land inside that folder.
            string fileName = DEFAULT_PATH + "file12.dat";
            // One buffer is reused for every record, and every offset read below is relative to
            // the start of the current record. Offsets go up to 2074, so
            // Structs.CAISSECONF_STRUCT_FILE must be larger than that or indexing throws
            // IndexOutOfRangeException.
            byte[] buffer = new byte[Structs.CAISSECONF_STRUCT_FILE];
            // Zero-based record counter. Every row label uses i + 1, so the first record becomes
            // "Workstation #1". It is advanced only at the very end of the loop body, so all rows
            // of one record share the same number.
            int i = 0;
            // strUsed and strValue are shared by every section of every record. Each section
            // assigns them before adding its row, so reordering sections must keep each assignment
            // ahead of the row that reads it.
            string strUsed = "";
            string strValue = "";
            int g_orderPrinter;
            int g_couponPrinter;
            int workstationType;
            string strWorkstationType = "";
            string strCouponPrinterConnection = "";
            string strOrderPrinterConnection = "";
            int g_mandatoryTip;
            int g_delivery;
            int g_mouse;
            int g_driver;
            int g_client;
            int g_telephoneNumeric;
            int g_modePayment;
            int g_balance;
            int g_floor;
            int g_floorUse;
            string strScreenColor = "";
            string strScaleType = "";
            int g_scanner;
            string strScanner = "";
            string strScannerConnection = "";
            int g_alwaysPrintUnitPrice;
            int g_noInvoiceButton;
            int g_ticketPrinter;
            int g_postalPrinter;
            int g_usedAsPOS;
            int g_printItem2ndName;
            int g_limitationPayAtDoor;
            int g_limitationPayAtTable;
            int g_posPad;
            string strPosPad = "";
            string strPosPadType = "";
            int g_poleDisplayPort;
            int g_tablesAgenda;
            int g_startsAgenda;
            int g_roomsAgenda;
            int g_clientSeparation;
            int g_poleDisplay;
            string strPoleDisplay = "";
            string strPoleDisplaySpeed = "";
            string strTicketPrinter = "";
            string strTicketPrinterType = "";
            string strPostalPrinter = "";
            string strDescription;
            // These three counters span the whole file and are only read after the loop, where
            // they feed the PAX summary rows. Each workstation adds to at most one of them.
            int fullPosCount = 0;
            int limitedPayAtTableCount = 0;
            int limitedPayAtDoorCount = 0;
            // FileMode.Open throws FileNotFoundException when the file is absent. The using block
            // closes the stream on both normal exit and exceptions.
            using (FileStream file = new FileStream(fileName, FileMode.Open))
            {
                // Each pass handles one workstation record. The loop ends when Read returns 0 at
                // end of file, so the number of workstations shown equals the number of records
                // read.
                while (file.Read(buffer, 0, Structs.CAISSECONF_STRUCT_FILE) > 0)
                {
                    //Caisse information structure
                    Structs.CAISSE tbCaisses = new Structs.CAISSE();

                    #region Workstation's description
                    // The description text comes from the byte range starting at offset 550 of the
                    // record. It is kept in strDescription because the PAX counting near the end
                    // of the loop searches it.
                    tbCaisses.Description = VeloceBuffer.ReadString(buffer, 550, 574);
                    strDescription = tbCaisses.Description;
                    // An empty description is replaced by a generated label, for example
                    // "Workstation#3*" for the third record. The replacement has no space and ends
                    // with an asterisk, so it stands apart from a real description. Because this
                    // substituted label never contains "pax" or "a920", it never routes the record
                    // into the PAX branch below.
                    if (String.IsNullOrEmpty(strDescription))
                        strDescription = String.Format("Workstation#{0}*", i + 1);

                    // This call runs once per record and is the first row of each workstation
                    // block. It is passed LightYellow, unlike the White used for the summary rows
                    // after the loop.
                    AddBackgroundStyle(
                        string.Format("Workstation #{0}", i + 1),
                        "Description",
                        strDescription,
                        Color.LightYellow);
                    #endregion

                    // Byte 549 holds the workstation type code. A copy is kept in workstationType
                    // because the PAX counting below only counts types 6 and 7.
                    tbCaisses.Type = buffer[549];
                    workstationType = tbCaisses.Type;
                    // The type row is always marked with the literal "Used", whatever the type
                    // code is.
                    strUsed = "Used";
                    // Codes 0 to 7 each map to one type name. For example, a byte of 6 gives
                    // "Modern App Workstation".
                    switch (tbCaisses.Type)
                    {
                        case 0:
                            strWorkstationType = "Windows Workstation";
                            break;
                        case 1:
                            strWorkstationType = "Pocket PC 2003 Handheld";
                            break;
                        case 2:
                            strWorkstationType = "Preparation Scanner";
                            break;
                        case 3:
                            strWorkstationType = "Tablet Workstation";
                            break;
                        case 4:
                            strWorkstationType = "Functions Only";
                            break;
                        case 5:
                            strWorkstationType = "Bar Console";
                            break;
                        case 6:
                            strWorkstationType = "Modern App Workstation";
                            break;
                        case 7:
                            strWorkstationType = "Modern App Bar Console";
                            break;
                    }//switch(tbCaisses.Type)

                    // Every grid row has five columns: workstation label, setting name, displayed
                    // value, an empty fourth column, and the used marker.
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Workstation Type",
                        strWorkstationType,
                        String.Empty,
                        strUsed
                    });

                    #region  Printers and such...

                    #region Coupon's printer
                    #region Connection
                    // Byte 467 switches the coupon printer on when nonzero. Only then is the
                    // connection byte at 453 read and a connection row added. A zero byte adds no
                    // coupon row at all.
                    tbCaisses.CouponPrinter = buffer[467];

                    g_couponPrinter = tbCaisses.CouponPrinter;
                    if (g_couponPrinter != 0)
                    {
                        tbCaisses.CouponConnection = buffer[453];
                        // Connection codes are grouped into ranges: 1–2 COM (Bios), 3–6 LPT
                        // (File), 7–10 LPT (Port), 12–27 COM (Port), with single codes 0, 11 and
                        // 28–32. For example, 14 falls in the 12–27 group and shows "COM (Port)".
                        switch (tbCaisses.CouponConnection)
                        {
                            case 0:
                                {
                                    strCouponPrinterConnection = "Server";
                                    break;
                                }
                            case 1:
                            case 2:

                                {
                                    strCouponPrinterConnection = "COM (Bios)";
                                    break;
                                }
                            case 3:
                            case 4:
                            case 5:
                            case 6:

                                {
                                    strCouponPrinterConnection = "LPT (File)";
                                    break;
                                }
                            case 7:
                            case 8:
                            case 9:
                            case 10:

                                {
                                    strCouponPrinterConnection = "LPT (Port)";
                                    break;
                                }
                            case 11:

                                {
                                    strCouponPrinterConnection = "Other Workstation";
                                    break;
                                }
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:

                                {
                                    strCouponPrinterConnection = "COM (Port)";
                                    break;
                                }
                            case 28:

                                {
                                    strCouponPrinterConnection = "Vel1 (Windows)";
                                    break;
                                }
                            case 29:

                                {
                                    strCouponPrinterConnection = "Vel2 (Windows)";
                                    break;
                                }
                            case 30:
                                {
                                    strCouponPrinterConnection = "MEV(SRM) TCP/IP";
                                    break;
                                }
                            case 31:
                                {
                                    strCouponPrinterConnection = "TCP/IP";
                                    break;
                                }
                            case 32:
                                {
                                    strCouponPrinterConnection = "Modern App";
                                    break;
                                }
                        }

                        // The coupon connection row is marked with Used rather than strUsed,
                        // because it is only added when the printer byte is nonzero.
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Coupon Printer Connection",
                            strCouponPrinterConnection,
                            String.Empty,
                            Used
                        });
                    }
                    #endregion
                    #endregion

                    #region Order
                    #region Connection
                    // The order printer follows the same pattern as the coupon printer. Byte 468
                    // enables it, and the connection code sits at byte 466.
                    tbCaisses.OrderPrinter = buffer[468];

                    g_orderPrinter = tbCaisses.OrderPrinter;
                    if (g_orderPrinter != 0)
                    {
                        tbCaisses.OrderConnection = buffer[466];
                        // Uses the same code table as the coupon connection, so a code such as 31
                        // shows "TCP/IP" for either printer. Edits to one table should be mirrored
                        // in the other.
                        switch (tbCaisses.OrderConnection)
                        {
                            case 0:
                                {
                                    strOrderPrinterConnection = "Server";
                                    break;
                                }
                            case 1:
                            case 2:

                                {
                                    strOrderPrinterConnection = "COM (Bios)";
                                    break;
                                }
                            case 3:
                            case 4:
                            case 5:
                            case 6:

                                {
                                    strOrderPrinterConnection = "LPT (File)";
                                    break;
                                }
                            case 7:
                            case 8:
                            case 9:
                            case 10:

                                {
                                    strOrderPrinterConnection = "LPT (Port)";
                                    break;
                                }
                            case 11:

                                {
                                    strOrderPrinterConnection = "Other Workstation";
                                    break;
                                }
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                            case 21:
                            case 22:
                            case 23:
                            case 24:
                            case 25:
                            case 26:
                            case 27:

                                {
                                    strOrderPrinterConnection = "COM (Port)";
                                    break;
                                }
                            case 28:

                                {
                                    strOrderPrinterConnection = "Vel1 (Windows)";
                                    break;
                                }
                            case 29:

                                {
                                    strOrderPrinterConnection = "Vel2 (Windows)";
                                    break;
                                }
                            case 30:
                                {
                                    strOrderPrinterConnection = "MEV(SRM) TCP/IP";
                                    break;
                                }
                            case 31:
                                {
                                    strOrderPrinterConnection = "TCP/IP";
                                    break;
                                }
                            case 32:
                                {
                                    strOrderPrinterConnection = "Modern App";
                                    break;
                                }
                        }//switch(tbCaisses.OrderPrinter)

                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Order Printer Connection",
                            strOrderPrinterConnection,
                            String.Empty,
                            Used
                        });
                    }
                    #endregion
                    #endregion


                    #endregion


                    #region General #1
                    // Byte 450 packs several on/off settings as separate bits. The sections below
                    // mask out 2, 4, 8, 32, 64, 16 and, under the floorplan, 128.
                    byte g_mGeneral01ByteValue = buffer[450];

                    #region Delivery (Station/Live/Phone Menu)
                    // Masking leaves 0 or the bit's own value, here 0 or 2, not 0 or 1. For that
                    // reason, this flag and the others from the same byte are only ever compared
                    // against zero.
                    g_delivery = g_mGeneral01ByteValue & 2;
                    strValue = g_delivery == 0 ? "Disabled" : "Enabled";
                    strUsed = g_delivery == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Use Delivery",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Use Mouse
                    g_mouse = g_mGeneral01ByteValue & 4;
                    strValue = g_mouse == 0 ? "Disabled" : "Enabled";
                    strUsed = g_mouse == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Visible Mouse Cursor",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Use driver management
                    g_driver = g_mGeneral01ByteValue & 8;
                    strValue = g_driver == 0 ? "Disabled" : "Enabled";
                    strUsed = g_driver == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Driver Management",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Use client distribution / Attendance Management
                    g_client = g_mGeneral01ByteValue & 32;
                    strValue = g_client == 0 ? "Disabled" : "Enabled";
                    strUsed = g_client == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Client Distribution",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Telephone style numeric pad
                    g_telephoneNumeric = g_mGeneral01ByteValue & 64;
                    strValue = g_telephoneNumeric == 0 ? "Disabled" : "Enabled";
                    strUsed = g_telephoneNumeric == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Telephone Style Numeric Pad",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Payment Mode (Tables-Takeout-Quick Service)
                    // Payment mode reads bit 16, even though its row follows the bit-64 telephone
                    // pad row. Row order here does not follow bit order.
                    g_modePayment = g_mGeneral01ByteValue & 16;
                    strValue = g_modePayment == 0 ? "Disabled" : "Enabled";
                    strUsed = g_modePayment == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Payment Mode (Tables / TakeOut / Quick Service)",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion
                    #endregion

                    #region Floorplan
                    // Byte 469 is the floorplan setting. It drives the "Use Floorplan" row and
                    // decides whether the screen saver row below appears.
                    tbCaisses.UseFloorplan = buffer[469];
                    g_floor = tbCaisses.UseFloorplan;

                    strValue = (g_floor == 0 ? "Disabled" : "Enabled");
                    strUsed = g_floor == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Use Floorplan",
                        strValue,
                        String.Empty,
                        strUsed
                    });

                    // The screen saver sub-row appears only when the floorplan byte is exactly 1.
                    // The row above treats any nonzero value as Enabled, so a value of 2 shows
                    // "Enabled" but gets no sub-row.
                    if (g_floor == 1)
                    {
                        // The floorplan-as-screen-saver flag lives in bit 128 of the general byte
                        // from offset 450, not in the floorplan byte itself.
                        g_floorUse = g_mGeneral01ByteValue & 128;
                        strValue = g_floorUse == 0 ? "Disabled" : "Enabled";
                        strUsed = g_floorUse == 0 ? NotUsed : Used;
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Use Floorplan as Screen Saver",
                            strValue,
                            String.Empty,
                            strUsed
                        });
                    }
                    #endregion

                    #region Mandatory tip
                    // Byte 471 holds mandatory tip. Any nonzero value shows "Enabled" and is
                    // marked Used.
                    tbCaisses.MandatoryTip = buffer[471];
                    g_mandatoryTip = tbCaisses.MandatoryTip;

                    strValue = (g_mandatoryTip == 0 ? "Disabled" : "Enabled");
                    strUsed = g_mandatoryTip == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Mandatory Tip",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Screen color
                    // Byte 483 holds a colour code. The listed codes run from 3 ("Modern") to 20
                    // ("Kaki #2"), with pairs such as 7/8 for "Blue #1"/"Blue #2".
                    tbCaisses.ScreenColor = buffer[483];

                    switch (tbCaisses.ScreenColor)
                    {
                        case 3:
                            {
                                strScreenColor = "Modern";
                                break;
                            }
                        case 4:
                            {
                                strScreenColor = "Modern Night";
                                break;
                            }
                        case 5:
                            {
                                strScreenColor = "Gray #1";
                                break;
                            }
                        case 6:
                            {
                                strScreenColor = "Gray #2";
                                break;
                            }

                        case 7:
                            {
                                strScreenColor = "Blue #1";
                                break;
                            }
                        case 8:
                            {
                                strScreenColor = "Blue #2";
                                break;
                            }
                        case 9:
                            {
                                strScreenColor = "Red #1";
                                break;
                            }
                        case 10:
                            {
                                strScreenColor = "Red #2";
                                break;
                            }
                        case 11:
                            {
                                strScreenColor = "Green #1";
                                break;
                            }
                        case 12:
                            {
                                strScreenColor = "Green #2";
                                break;
                            }
                        case 13:
                            {
                                strScreenColor = "Yellow #1";
                                break;
                            }
                        case 14:
                            {
                                strScreenColor = "Yellow #2";
                                break;
                            }
                        case 15:
                            {
                                strScreenColor = "Pink #1";
                                break;
                            }
                        case 16:
                            {
                                strScreenColor = "Pink #2";
                                break;
                            }
                        case 17:
                            {
                                strScreenColor = "Cyan #1";
                                break;
                            }
                        case 18:
                            {
                                strScreenColor = "Cyan #2";
                                break;
                            }
                        case 19:
                            {
                                strScreenColor = "Kaki #1";
                                break;
                            }
                        case 20:
                            {
                                strScreenColor = "Kaki #2";
                                break;
                            }
                    }
                    // The screen colour row is always marked with Used, with no NotUsed case.
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Screen Color",
                        strScreenColor,
                        String.Empty,
                        Used
                    });
                    #endregion

                    #region Scale (balance)

                    // Byte 491 enables the scale interface. The model code at byte 492 is only
                    // read and shown when the enable byte is above zero.
                    tbCaisses.Balance = buffer[491];
                    g_balance = tbCaisses.Balance;

                    strValue = (g_balance == 0 ? "Disabled" : "Enabled");
                    strUsed = g_balance == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Scale Interface",
                        strValue,
                        String.Empty,
                        strUsed
                    });

                    // With the scale enabled, a type byte of 5 shows "Configured on Server", and 0
                    // to 4 name specific scale models.
                    if (tbCaisses.Balance > 0)
                    {
                        tbCaisses.BalanceType = buffer[492];
                        switch (tbCaisses.BalanceType)
                        {
                            case 0:
                                {
                                    strScaleType = "Toledo 8213";
                                    break;
                                }
                            case 1:
                                {
                                    strScaleType = "NCI-ECR";
                                    break;
                                }
                            case 2:
                                {
                                    strScaleType = "PSC Magellan SL38X";
                                    break;
                                }
                            case 3:
                                {
                                    strScaleType = "PSC Magellan 82xx";
                                    break;
                                }
                            case 4:
                                {
                                    strScaleType = "Labtech 6000";
                                    break;
                                }
                            case 5:
                                {
                                    strScaleType = "Configured on Server";
                                    break;
                                }
                        }

                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Scale Interface Type",
                            strScaleType,
                            String.Empty,
                            Used
                        });
                    }
                    #endregion

                    #region Scanner
                    // Byte 504 serves as both the on/off flag and the scanner model code. The byte
                    // at 505 is stored in ScannerConnection, but the label suffix below is derived
                    // from the model code instead.
                    tbCaisses.Scanner = buffer[504];
                    tbCaisses.ScannerConnection = buffer[505];

                    g_scanner = tbCaisses.Scanner;
                    strValue = (g_scanner == 0 ? "Disabled" : "Enabled");
                    strUsed = (g_scanner != 0 ? Used : NotUsed);
                    // The connection suffix depends on the code: code 3 gives "USB", and every
                    // other code gives "COM". So code 3 shows "Keyboard - USB", and code 1 shows
                    // "Metrologic MS-6720 - COM".
                    if (g_scanner == 3)
                        strScannerConnection = "USB";
                    else
                        strScannerConnection = "COM";
                    if (tbCaisses.Scanner > 0)
                    {
                        // ScannerType is taken from the same offset 504 as Scanner, so the switch
                        // below runs on the enable code itself.
                        tbCaisses.ScannerType = buffer[504];
                        switch (tbCaisses.ScannerType)
                        {
                            case 1:
                                {
                                    strScanner = "Metrologic MS-6720 - " + strScannerConnection;
                                    break;
                                }
                            case 2:
                                {
                                    strScanner = "PSC Magellan SL-38X - " + strScannerConnection;
                                    break;
                                }
                            case 3:
                                {
                                    strScanner = "Keyboard - " + strScannerConnection;
                                    break;
                                }
                            case 4:
                                {
                                    strScanner = "Metrologic MS-951 - " + strScannerConnection;
                                    break;
                                }
                            case 5:
                                {
                                    strScanner = "PSC Magellan MS-82XX - " + strScannerConnection;
                                    break;
                                }
                            case 6:
                                {
                                    strScanner = "Symbol (Pocket PC) - " + strScannerConnection;
                                    break;
                                }
                            case 7:
                                {
                                    strScanner = "Metrologic MS-7120 - " + strScannerConnection;
                                    break;
                                }
                            case 8:
                                {
                                    strScanner = "Genesis 7580 - " + strScannerConnection;
                                    break;
                                }
                        }
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Scanner",
                            strScanner,
                            String.Empty,
                            strUsed
                        });
                    }
                    else
                    {
                        // With the scanner byte at zero, the row shows "Disabled" and is marked
                        // NotUsed.
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Scanner",
                            strValue,
                            String.Empty,
                            strUsed
                        });
                    }
                    #endregion


                    #region Modules

                    #region General #5
                    // Byte 477 is another bit mask. The sections below read bits 1, 2, 4, 8, 32
                    // and 64, each again compared only against zero.
                    byte AdditionalStyleMaskByte = buffer[477];

                    #region Always print unit price
                    g_alwaysPrintUnitPrice = AdditionalStyleMaskByte & 1;
                    strValue = g_alwaysPrintUnitPrice == 0 ? "Disabled" : "Enabled";
                    strUsed = g_alwaysPrintUnitPrice == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Always Print Unit Price",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion
                    #region Disable no invoice button when MEV (SRM)
                    g_noInvoiceButton = AdditionalStyleMaskByte & 2;
                    strValue = g_noInvoiceButton == 0 ? "Disabled" : "Enabled";
                    strUsed = g_noInvoiceButton == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "No Invoice Button Available Even if MEV(SRM) Enabled",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion
                    #region Use as Point of Sales (PosPad)
                    g_usedAsPOS = AdditionalStyleMaskByte & 4;
                    strValue = g_usedAsPOS == 0 ? "Disabled" : "Enabled";
                    strUsed = g_usedAsPOS == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Use As Point Of Sales (VELPOS)",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Print item's second name
                    g_printItem2ndName = AdditionalStyleMaskByte & 8;
                    strValue = g_printItem2ndName == 0 ? "Disabled" : "Enabled";
                    strUsed = g_printItem2ndName == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Print Item's Second Name",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Limitation payment at the door
                    // Bits 32 (pay at the door) and 64 (pay at the table) are kept in their own
                    // variables because the PAX counting later in the loop tests them.
                    g_limitationPayAtDoor = AdditionalStyleMaskByte & 32;
                    strValue = g_limitationPayAtDoor == 0 ? "Disabled" : "Enabled";
                    strUsed = g_limitationPayAtDoor == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Limitation Pay At The Door (PATD)",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #region Limitation payment at the table
                    g_limitationPayAtTable = AdditionalStyleMaskByte & 64;
                    strValue = g_limitationPayAtTable == 0 ? "Disabled" : "Enabled";
                    strUsed = g_limitationPayAtTable == 0 ? NotUsed : Used;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Limitation Pay At The Table (PATT)",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion

                    #endregion

                    #region EFT PosPad

                    #region Connection type
                    // Byte 527 is the EFT PosPad connection code. Zero means off, 1–17 show "COM",
                    // 18 shows "TCP/IP" and 19 shows "Modern App".
                    tbCaisses.PosPad = buffer[527];

                    g_posPad = tbCaisses.PosPad;
                    strUsed = tbCaisses.PosPad > 0 ? Used : NotUsed;
                    if (g_posPad > 0)
                    {
                        switch (tbCaisses.PosPad)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                                {
                                    strPosPad = "COM";
                                    break;
                                }
                            case 18:
                                {
                                    strPosPad = "TCP/IP";
                                    break;
                                }
                            case 19:
                                {
                                    strPosPad = "Modern App";
                                    break;
                                }
                        }
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "EFT PosPad",
                            strPosPad,
                            String.Empty,
                            strUsed
                        });
                    }
                    else
                    {
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "EFT PosPad",
                            "Disabled",
                            String.Empty,
                            strUsed
                        });
                    }

                    #endregion

                    #region Type
                    // The PosPad type sits far past the other settings, at offset 2074. It is
                    // decoded every pass but only displayed when the PosPad is enabled.
                    tbCaisses.PosPadType = buffer[2074];

                    switch (tbCaisses.PosPadType)
                    {
                        case 0:
                            {
                                strPosPadType = "Regular";
                                break;
                            }
                        case 1:
                            {
                                strPosPadType = "Handheld";
                                break;
                            }
                        case 2:
                            {
                                strPosPadType = "By Batch";
                                break;
                            }
                    }
                    // The type row appears only for an enabled PosPad. It reuses the strUsed set
                    // from byte 527, which is always Used at this point.
                    if (g_posPad > 0)
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "EFT PosPad Type",
                            strPosPadType,
                            String.Empty,
                            strUsed
                        });
                    #endregion

                    #endregion


                    #region Pole display
                    // Byte 478 is both the pole display enable flag and its model code. The COM
                    // port (byte 479) and speed (byte 480) are only read when it is nonzero.
                    tbCaisses.PoleDisplay = buffer[478];

                    g_poleDisplay = tbCaisses.PoleDisplay;
                    strUsed = (tbCaisses.PoleDisplay > 0 ? Used : NotUsed);
                    strValue = (g_poleDisplay == 0 ? "Disabled" : "Enabled");
                    if (tbCaisses.PoleDisplay > 0)
                    {
                        tbCaisses.PoleDisplayPort = buffer[479];
                        g_poleDisplayPort = tbCaisses.PoleDisplayPort;
                        // The stored port is zero-based, so the shown number is one higher: a port
                        // byte of 0 displays "COM#1", and 2 displays "COM#3".
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Pole Display COM Port",
                            String.Format("COM#{0}", g_poleDisplayPort + 1),
                            String.Empty,
                            strUsed
                        });

                        tbCaisses.PoleDisplayPortSpeed = buffer[480];
                        // The speed codes are not in ascending order. Code 0 is 9600, codes 1 and
                        // 2 are the slower 2400 and 4800, and codes 3 to 6 climb from 19200 to
                        // 115200.
                        switch (tbCaisses.PoleDisplayPortSpeed)
                        {
                            case 0:
                                strPoleDisplaySpeed = "9600";
                                break;
                            case 1:
                                strPoleDisplaySpeed = "2400";
                                break;
                            case 2:
                                strPoleDisplaySpeed = "4800";
                                break;
                            case 3:
                                strPoleDisplaySpeed = "19200";
                                break;
                            case 4:
                                strPoleDisplaySpeed = "38400";
                                break;
                            case 5:
                                strPoleDisplaySpeed = "57600";
                                break;
                            case 6:
                                strPoleDisplaySpeed = "115200";
                                break;
                        }//switch (tbCaisses.PoleDisplayPortSpeed)

                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Pole Display COM Baudrate",
                            strPoleDisplaySpeed,
                            String.Empty,
                            strUsed
                        });

                        // The model name is chosen from the same byte 478 that enabled the
                        // display, with codes 1 to 13 each naming one model.
                        switch (tbCaisses.PoleDisplay)
                        {
                            case 1:
                                {
                                    strPoleDisplay = "Javelin";
                                    break;
                                }
                            case 2:
                                {
                                    strPoleDisplay = "Epson";
                                    break;
                                }
                            case 3:
                                {
                                    strPoleDisplay = "Mintronic";
                                    break;
                                }
                            case 4:
                                {
                                    strPoleDisplay = "DSP-800";
                                    break;
                                }
                            case 5:
                                {
                                    strPoleDisplay = "Panasonic 9000";
                                    break;
                                }
                            case 6:
                                {
                                    strPoleDisplay = "Toshiba ST-A10";
                                    break;
                                }
                            case 7:
                                {
                                    strPoleDisplay = "LD220";
                                    break;
                                }
                            case 8:
                                {
                                    strPoleDisplay = "UTC";
                                    break;
                                }
                            case 9:
                                {
                                    strPoleDisplay = "AEDEX";
                                    break;
                                }
                            case 10:
                                {
                                    strPoleDisplay = "ADM788";
                                    break;
                                }
                            case 11:
                                {
                                    strPoleDisplay = "CD5220";
                                    break;
                                }
                            case 12:
                                {
                                    strPoleDisplay = "EMAX";
                                    break;
                                }
                            case 13:
                                {
                                    strPoleDisplay = "Logic Control";
                                    break;
                                }
                        }
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Pole Display",
                            strPoleDisplay,
                            String.Empty,
                            strUsed
                        });

                    }
                    else
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Pole Display",
                            strValue,
                            String.Empty,
                            strUsed
                        });
                    #endregion

                    #region Ticket printer
                    // Byte 524 holds the ticket printer connection and byte 546 its model. The
                    // model byte is read before the enable check but only displayed when the
                    // printer is enabled.
                    tbCaisses.TicketPrinter = buffer[524];

                    g_ticketPrinter = tbCaisses.TicketPrinter;
                    strUsed = (tbCaisses.TicketPrinter > 0 ? Used : NotUsed);
                    strValue = (g_ticketPrinter == 0 ? "Disabled" : "Enabled");
                    tbCaisses.TicketPrinterType = buffer[546];
                    if (g_ticketPrinter > 0)
                    {
                        // Connection codes 1–4 show "LPT", 5–20 show "COM", and 21 and 22 show the
                        // two Windows entries. For example, 9 shows "COM".
                        switch (tbCaisses.TicketPrinter)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                {
                                    strTicketPrinter = "LPT";
                                    break;
                                }
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                                {
                                    strTicketPrinter = "COM";
                                    break;
                                }
                            case 21:
                                {
                                    strTicketPrinter = "Vel1 (Windows)";
                                    break;
                                }
                            case 22:
                                {
                                    strTicketPrinter = "Vel2 (Windows)";
                                    break;
                                }
                        }//switch (tbCaisses.TicketPrinter)
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Ticket Printer",
                            strTicketPrinter,
                            String.Empty,
                            strUsed
                        });

                        // Model code 0 shows "ELTRON EPL2", and codes up to 5 name the other label
                        // printers.
                        switch (tbCaisses.TicketPrinterType)
                        {
                            case 0:
                                {
                                    strTicketPrinterType = "ELTRON EPL2";
                                    break;
                                }
                            case 1:
                                {
                                    strTicketPrinterType = "Epson TM85";
                                    break;
                                }
                            case 2:
                                {
                                    strTicketPrinterType = "Zebra ZPL2";
                                    break;
                                }
                            case 3:
                                {
                                    strTicketPrinterType = "TEC B-450";
                                    break;
                                }
                            case 4:
                                {
                                    strTicketPrinterType = "TEC B-472";
                                    break;
                                }
                            case 5:
                                {
                                    strTicketPrinterType = "Datamnax I-Class (v11+)";
                                    break;
                                }
                        }//switch(tbCaisses.TicketPrinterType)
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Ticket Printer Type",
                            strTicketPrinterType,
                            String.Empty,
                            strUsed
                        });
                    }
                    else
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Ticket Printer",
                            strValue,
                            String.Empty,
                            strUsed
                        });
                    #endregion

                    #region Postal printer
                    // The postal printer at byte 525 uses the same code ranges as the ticket
                    // printer (1–4 LPT, 5–20 COM, 21/22 Windows) but has no separate type row.
                    tbCaisses.PostalPrinter = buffer[525];

                    g_postalPrinter = tbCaisses.PostalPrinter;
                    strUsed = tbCaisses.PostalPrinter > 0 ? Used : NotUsed;
                    strValue = (g_postalPrinter == 0 ? "Disabled" : "Enabled");
                    if (g_postalPrinter > 0)
                    {
                        switch (tbCaisses.PostalPrinter)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                {
                                    strPostalPrinter = "LPT";
                                    break;
                                }
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                                {
                                    strPostalPrinter = "COM";
                                    break;
                                }
                            case 21:
                                {
                                    strPostalPrinter = "Vel1 (Windows)";
                                    break;
                                }
                            case 22:
                                {
                                    strPostalPrinter = "Vel2 (Windows)";
                                    break;
                                }
                        }//switch (tbCaisses.PostalPrinter)
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Postal Printer",
                            strPostalPrinter,
                            String.Empty,
                            strUsed
                        });
                    }
                    else
                        dgvConfig.Rows.Add(new object[]
                        {
                            String.Format("Workstation #{0}", i + 1),
                            "Postal Printer",
                            strValue,
                            String.Empty,
                            strUsed
                        });
                    #endregion

                    #region Stations : Counts;
                    // A workstation counts as a PAX terminal when its description contains "pax"
                    // or "a920" in any letter case, and only types 6 and 7 are counted. For
                    // example, "Pax A920 Bar", type 6, with only the pay-at-table bit set, adds
                    // one to limitedPayAtTableCount.
                    if (strDescription.IndexOf("pax", StringComparison.OrdinalIgnoreCase) >= 0 || strDescription.IndexOf("a920", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // The door limitation is tested first, so a record with both the door and
                        // table bits set is counted once, as pay at the door. Only a type 6 or 7
                        // record with neither bit set becomes a full POS.
                        if (g_limitationPayAtDoor != 0 && (workstationType == 6 || workstationType == 7))
                            limitedPayAtDoorCount++;
                        else if (g_limitationPayAtTable != 0 && (workstationType == 6 || workstationType == 7))
                            limitedPayAtTableCount++;
                        else if (workstationType == 6 || workstationType == 7)
                            fullPosCount++;
                    }
                    else
                    {
                        // Descriptions without "pax" or "a920" still feed the two limited counters
                        // when the type is 6 or 7 and a limitation bit is set. They never add to
                        // fullPosCount.
                        if (g_limitationPayAtDoor != 0 && (workstationType == 6 || workstationType == 7))
                            limitedPayAtDoorCount++;
                        else if (g_limitationPayAtTable != 0 && (workstationType == 6 || workstationType == 7))
                            limitedPayAtTableCount++;
                    }

                    #endregion


                    #region Modules Log Report
                    // Byte 530 holds the agenda access bits 1, 2 and 4. Here the sense is reversed
                    // from the earlier flags: a set bit is shown as "Disabled" and marked NotUsed,
                    // and a cleared bit as "Enabled" and Used.
                    byte agendaAccessByte = buffer[530];
                    g_tablesAgenda = agendaAccessByte & 1;
                    // For example, an agenda byte of 5 sets bits 1 and 4. Tables and rooms then
                    // show "Disabled", and starts shows "Enabled".
                    strValue = g_tablesAgenda != 0 ? "Disabled" : "Enabled";
                    strUsed = g_tablesAgenda == 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Tables Agenda Access",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    g_startsAgenda = agendaAccessByte & 2;
                    strValue = g_startsAgenda != 0 ? "Disabled" : "Enabled";
                    strUsed = g_startsAgenda == 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Starts Agenda Access",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    g_roomsAgenda = agendaAccessByte & 4;
                    strValue = g_roomsAgenda != 0 ? "Disabled" : "Enabled";
                    strUsed = g_roomsAgenda == 0 ? Used : NotUsed;
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Rooms Agenda Access",
                        strValue,
                        String.Empty,
                        strUsed
                    });

                    //Screen saver delay
                    tbCaisses.ScreenSaverDelay = buffer[454];
                    // The delay byte counts five-second steps, so a stored 12 displays "60
                    // seconds" and 0 displays "0 seconds". The used marker is whatever strUsed
                    // last held, which was set by the rooms agenda row above.
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "ScreenSaver Delay",
                        (tbCaisses.ScreenSaverDelay * 5).ToString() + " seconds",
                        String.Empty,
                        strUsed
                    });

                    //Screen saver duration
                    tbCaisses.ScreenSaverDuration = buffer[455];
                    // Duration uses the same five-second unit from byte 455, so a stored 6
                    // displays "30 seconds".
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "ScreenSaver Duration",
                        (tbCaisses.ScreenSaverDuration * 5).ToString() + " seconds",
                        String.Empty,
                        strUsed
                    });

                    #region Separate Clients Orders (Kitchen)
                    // Byte 459 is a three-state setting: 0 is "Disabled", 1 is "Enabled" and 2 is
                    // "Enabled - Configured By Mode". Any nonzero value marks the row Used.
                    tbCaisses.ClientSeparationKitchen = buffer[459];
                    g_clientSeparation = tbCaisses.ClientSeparationKitchen;
                    strUsed = g_clientSeparation != 0 ? Used : NotUsed;
                    switch (tbCaisses.ClientSeparationKitchen)
                    {
                        case 0:
                            strValue = "Disabled";
                            break;
                        case 1:
                            strValue = "Enabled";
                            break;
                        case 2:
                            strValue = "Enabled - Configured By Mode";
                            break;
                    }
                    // Shows the value chosen by the switch above, under the setting name "Separate
                    // Order By Customer".
                    dgvConfig.Rows.Add(new object[]
                    {
                        String.Format("Workstation #{0}", i + 1),
                        "Separate Order By Customer",
                        strValue,
                        String.Empty,
                        strUsed
                    });
                    #endregion
                    #endregion

                    #endregion

                    // Advancing the counter only here keeps every row of the current record under
                    // the same "Workstation #n" label.
                    i++;
                }//while

                #region Add Terminal Counts
                // The four summary rows are added once, after all records. Their first column is
                // the literal "*PAX Terminal", which groups them apart from the per-workstation
                // rows. Each is passed White as its colour.
                AddBackgroundStyle(
                    String.Format("*PAX Terminal", i + 1),
                    "Number of PAX Full Workstation Terminal",
                    fullPosCount.ToString(),
                    Color.White);

                AddBackgroundStyle(
                    String.Format("*PAX Terminal", i + 1),
                    "Number of PAX Limited Pay At The Table",
                    limitedPayAtTableCount.ToString(),
                    Color.White);

                AddBackgroundStyle(
                    String.Format("*PAX Terminal", i + 1),
                    "Number of PAX Limited Pay At The Door",
                    limitedPayAtDoorCount.ToString(),
                    Color.White);

                // The total is the sum of the three counters. Each PAX-counted workstation lands
                // in exactly one of them, so for example 2 full, 1 table and 3 door gives "6".
                AddBackgroundStyle(
                    String.Format("*PAX Terminal", i + 1),
                    "Number of PAX Terminal",
                    (limitedPayAtDoorCount + limitedPayAtTableCount + fullPosCount).ToString(),
                    Color.White);
                #endregion

            }//disposable using (file)...

            #endregion
        } //ReadCaisse()
        #endregion
    } //class
}
