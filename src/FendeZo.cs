using MySql.Data.MySqlClient;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using FendeZo.Properties;

namespace FendeZo {
    /// <summary>
    /// Plain structs holding managed strings and arrays, so the number comments beside fields give
    /// byte offset and length inside the stored record, not the in-memory layout. The constants are
    /// whole-record sizes and several are far larger than their fields add up to, so a size can't
    /// be worked out from its struct and must be kept by hand.
    /// </summary>
    class Structs {
        public const int DEPARTMENTS_STRUCT_SIZE = 701;
        public const int COUNTDOWNS_STRUCT_SIZE = 44;
        public const int ESCOMPTES_STRUCT_SIZE = 83;
        public const int GROUPSKEY_STRUCT_SIZE = 110;
        public const int IDENTIFICATION_STRUCT_SIZE = 209;
        public const int BIGDIVISIONS_STRUCT_SIZE = 63;
        public const int DIVISIONS_STRUCT_SIZE = 552;
        public const int MIXNMATCH_STRUCT_SIZE = 287;
        public const int SERIALNUMBERS_STRUCT_SIZE = 101;
        public const int IMPRIMANTELOGIQUE_STRUCT_SIZE = 1016;
        public const int MODE_STRUCT_SIZE = 3195;
        public const int TAXE_STRUCT_SIZE = 400;
        public const int CATEGORIETAXE_STRUCT_SIZE = 525;
        public const int POPUP_STRUCT_SIZE = 1515;
        public const int COMPTEURS_STRUCT_SIZE = 36;
        /// <summary>
        /// Two SYSCONFIG record sizes are kept, 14347 and the older 13927. They differ by 420
        /// bytes, so each value must stay distinct from the other.
        /// </summary>
        public const int SYSCONFIG_STRUCT_SIZE = 14347;
        public const int SYSCONFIG_STRUCT_SIZE_OLD = 13927;
        public const int KITCHENDISPLAYCONFIG_STRUCT_SIZE = 11543;
        public const int SHORTCUTS_STRUCT_SIZE = 4496;
        public const int REMARQUEQUANTITE_STRUCT_SIZE = 468;
        public const int SALESITEMPROFILE_STRUCT_SIZE = 142;
        public const int ITEMSINCLUSOLD_STRUCT_SIZE = 96;
        public const int ESCOMPTESCOUPON_STRUCT_SIZE = 350;
        public const int TABLEHORAIRE_STRUCT_SIZE = 98;
        public const int PAYMODE_STRUCT_SIZE = 415;
        public const int CHAMBRE_STRUCT_SIZE = 1190;
        public const int METEO_STRUCT_SIZE = 18;
        public const int EMPLOYE_STRUCT_SIZE = 609;
        public const int EMPLOYEFINGER_STRUCT_SIZE = 10010;
        public const int MEMBRE_STRUCT_SIZE = 1711;
        public const int MEMBRECONF_STRUCT_SIZE = 297;
        public const int CATEGORIEMEMBRE_STRUCT_SIZE = 415;
        public const int COMPTECOMPTABLE_STRUCT_SIZE = 147;
        public const int COMPTECOMPTABLECONF_STRUCT_SIZE = 1456;
        public const int BARINTERFACECONF_STRUCT_SIZE = 71556;
        public const int EFTCONF_STRUCT_SIZE = 2362;
        public const int HOTELINTERFACECONF_STRUCT_SIZE = 124;
        public const int DEPARTEMENTHORODATEUR_STRUCT_SIZE = 1025;
        public const int SHIFTHORODATEUR_STRUCT_FILE = 335;
        public const int CEDULEHORODATEUR_STRUCT_FILE = 13596;
        public const int PAUSEHORODATEUR_STRUCT_FILE = 177;
        public const int REPASHORODATEUR_STRUCT_FILE = 221;
        public const int DELIVERYCONF_STRUCT_FILE = 341;
        /// <summary>
        /// Three CAISSECONF sizes exist: 9435, 6922 for the _32 variant and 12235 for the _RC
        /// variant. Use the one matching the record variant being handled.
        /// </summary>
        public const int CAISSECONF_STRUCT_FILE = 9435;
        public const int CAISSECONF_STRUCT_FILE_32 = 6922;
        public const int CAISSE_CONF_STRUCT_FILE_RC = 12235;
        public const int TIPSCORING_STRUCT_FILE = 205;
        public const int TIPPOOL_STRUCT_FILE = 25;
        public const int RENTAL_STRUCT_FILE = 248;
        public const int POSINVENTORYCONF_STRUCT_SIZE = 2225;
        public const int HORODATEURCONF_STRUCT_SIZE = 243;
        public const int LICENSE_STRUCT_SIZE = 123;
        public const int WEBCONNECTCONF_STRUCT_SIZE = 10007;
        public const int CORPORATE_STRUCT_SIZE = 12402;
        public const int CORPORATELOCAL_STRUCT_SIZE = 12412;
        public const int INVENTORYCONF_STRUCT_SIZE = 2286;
        public const int BASEITEM_STRUCT_SIZE = 1151;
        public const int CAISSEQUESTIONS_STRUCT_FILE = 386;
        public const int CORPORATESECTOR_STRUCT_SIZE = 2040;
        public const int CONTROL_FILE_STRUCT_SIZE = 108;
        public const int TRACKEDPAYMENTS_STRUCT_SIZE = 92;
        public const int PRINTERS_STRUCT_SIZE = 280;
        public const int INVOICEFILE_STRUCT_SIZE = 162;       
        public const int RENTAL_INVOICES_STRUCT_SIZE = 622;
        public const int BAR_VOLUMETRIC_LINES_STRUCT_SIZE = 523;

        /// <summary>
        /// BARINTERFACECONF_STRUCT_SIZE is 71556 while these four byte fields cover only 4 bytes.
        /// The record size is fixed by the constant, not by this struct.
        /// </summary>
        public struct BARINTERFACECONF
        {
            public byte ProtocolVolumetrique;
            public byte ProtocolBar;
            public byte LinkedItems;
            public byte Flags2;
        }

        /// <summary>
        /// The offsets describe a byte-packed record. A default BASEITEM has null Description and
        /// SecondDescription, and bool fields stand for one-byte values in the record.
        /// </summary>
        public struct BASEITEM
        {
            public string Description; //22S   0      24
            public string SecondDescription; //   24     24
            public float Price; //              48     4
            public int Division; //             52     4
            public byte NbMeal; //              56     1
            public byte Service; //             57     1
            public bool OnInvoice; //           58     1
            public bool OnReport; //            59     1
            public bool Available; //           60     1
            public bool OnReadings; //          61     1
            public bool MixNMatch; //           62     1
            public byte Countdown; //           63     1
            public bool PromptQty; //           64     1
            public bool LargeMode; //           65     1
            public byte OrderStatus; //         66     1
            public byte Type; //                67     1
            public bool Counters; //            68     1
            public bool RemarkByQty; //         69     1
            public bool BeatTheClock; //        70     1
            /// <summary>
            /// Status is a 4-byte int at odd offset 71, so it must be read and written at exactly
            /// that byte. Natural alignment would place it at 72 and shift everything after it.
            /// </summary>
            public int Status; //               71     4
            public bool RedMode; //             75     1
            public bool DriverResume; //        76     1
            public bool CostNotDiscountable; // 77     1
            public bool Round; //               78     1
            public bool PrintFulLSize; //       79     1
            public bool InventoryLinked; //     80     1
            public bool ScreenSummary; //       81     1
            public bool ItemPackage; //         82     1
            public bool Timer; //               83     1
            public bool HoldFireItem; //        84     1
            public bool SummaryScreenOnly; //   85     1
            public bool OrderBarLive; //        86     1
            public bool KDSFollow; //           87     1
            public bool Cellier; //             88     1
            public bool ItemCouponCloud; //     89     1
            public bool ForceRegularPrintoutEvenIfRemark; // 90  1
            public bool CompileInvoice; //      91     1
            public bool ForcePrintoutEvenIfRemark;//0x5C 93   1
            public bool RedModeInvoice;   //            0x5D 94   1
            public bool ExcludedItems;    //            0x5E 95   1
            public bool SmartcardValueForced;//         0x5F 96   1
            public bool GroupCompilation;//             0x60 97   1
            public bool Taxable;//                      0x61 98   1
        }

        public struct BIGDIVISION
        {
            public string Description;     //22S       0     24
            public string NumeroCorporatif; // 22S       24     24
            public byte Flags;             // 1 byte    48    1
            public string SecondName; //                49    24
            public string Futur; //                     73     22 bytes (used to be = 73    20    20 bytes)
        }

        public struct CAISSE
        {
            public byte TableMap;//                    0     1
            public byte CouponConnection; //            1     1
            public byte CouponPrinter; //               2     1
            public byte OrderPrinter; //                3     1
            public byte OrderConnection; //             4     1
            public byte UseFloorplan; //                5     1
            public byte MandatoryTip; //                6     1
            public byte ScreenColor; //                 7     1
            public byte Balance; //                     8     1
            public byte BalanceType; //                 9     1
            public byte Scanner; //                     10    1
            public byte ScannerType; //                 11    1
            public byte ScannerConnection; //           12    1
            public byte ClientSeparationKitchen; //     13    1
            public byte PosPad; //                      14    1
            public byte PosPadType; //                  15    1
            public byte PoleDisplay; //                 16    1
            public byte PoleDisplayPort; //             17    1
            public byte PoleDisplayPortSpeed; //        18    1
            public byte Type; //                        19    1
            public string Description; //22S           20    24
            public byte TicketPrinter; //               44    1
            public byte PostalPrinter; //               45    1
            public byte TicketPrinterType; //           46    1
            //1 byte alignment                          47    1
            public short ScreenSaverDelay; //                 53    2
            public short ScreenSaverDuration; //              55    2
            public short ReponsesFct; //                      57    2
        }

        public struct CATEGORIEMEMBRE
        {
            public string Description;
        } //415 (22s)

        public struct CATEGORIETAXE
        {
            public string Description;//              0         24
            public byte NiveauMEV;//                  24        1
            /// <summary>
            /// A C# char is two bytes while this record gives it one, so only values from 0 to 255
            /// can be stored without loss. The same holds for every char field in these structs.
            /// </summary>
            public char LettreRepresentative; //      25        1
        }

        public struct CHAMBRE
        {
            public string Description;
        } //1190 (595 UNICODE)

        /// <summary>
        /// CustomColor sits at 81 and Date2 at 68, neither naturally aligned, so this record is
        /// byte-packed too.
        /// </summary>
        public struct CLEGROUPE
        {
            public string Description; //               0       24
            public char Disponible; //                  24      1
            public char Couleur; //                     25      1
            public char Icon; //                        26      1
            public byte Fonction; //                    27      1
            public ushort Correspond; //                28      2
            /// <summary>
            /// Room for 32 characters plus the terminating null, 33 at most.
            /// </summary>
            public string NomIcone; //                  30      32 + 1(null char) = 33 MAX
            public short ReferenceDecalage; //          62      2
            public int Date; //                         64      4
            public long Date2; //                       68      8
            public short Preset; //                     76      2
            public byte X; //                           78      1
            public byte Flags; //                       79      1
            public byte GrosseurFont; //                80      1
            public uint CustomColor; //                 81      4
            public byte AnswerQuestion; //              85      1
            public byte Style; //                       86      1
            public byte Style2; //                      87      1
            public byte CouleurText; //                 88      1
            public byte Y; //                           89      1
            public byte MaxX; //                        90      1
            public byte MaxY; //                        91      1
            public byte KioskRatio_Wide_Width; //       92      1
            public byte KioskRatio_Wide_Height; //      93      1
            public byte KioskRatio_High_Width; //       94      1
            public byte KioskRatio_High_Height; //      95      1
            public bool allowEditOnLayout;//            96      1
            public byte Futur;        //               98      1 byte alignment fix
        }

        public struct COMPTECOMPTABLE
        {
            public string Description; // 22 sized str (s[23]) //      0        24
            public byte Protocol; //                                 24       1
            public string ProtocolStr; // 64 byte sized str (s[65])// 25       64
            public byte TransferPurchase; //                         89       1
            public byte TransferPurchaseProtocol; //                 90       1
            public string TransferPurchasePath; // 64 sized         91       64
            public string Path; // 64 sized                         155      64
        }

        public struct COMPTEUR
        {
            public string Description; //               0       24
        }

        public struct CONTROLFILE
        {
            public double Ventes;   //ctrlBase1
            public double Taxes;    //ctrlBase2
            public double Escomptes;//ctrlBase3
        }

        /// <summary>
        /// These fields cover 26 bytes while CORPORATE_STRUCT_SIZE is 12402. Bytes beyond offset 26
        /// have no field here.
        /// </summary>
        public struct CORPORATE
        {
            public byte AutomaticTransfer;     //0      1
            /// <summary>
            /// Four ASCII characters plus the terminating null, 5 bytes in all.
            /// </summary>
            public string AutomaticTransferHour;//1     5 (4 sized asci string + null)
            public byte CheckCompaction;//              6      1
            public byte MandatoryPlu;//                 7      1
            public byte VerifyDuplicatePlu;//           8      1
            public byte PasvMode; //                    9      1
            public byte SendData;//                     10     1
            public byte ReceiveData;//                  11     1
            public int LocalItemStart; //               12     4
            public string LocalItemEnd;//               16     9
            public byte LocalItem;//                    25     1
            //                                            26 bytes in total
        }

        public struct CORPORATELOCAL
        {
            public byte AutomaticTransfer;
            public byte MandatoryPlu;
            public byte VerifyDuplicatePlu;
            public byte DataTransmitEod;
            public byte PasvMode;
        }

        public struct CORPORATESECTOR
        {
            public string Description;     //  0   24
            public byte FixedMenuSetup; //      24  1
        }

        /// <summary>
        /// Description takes the first 24 bytes and Futur ends at 32 + 12 = 44, the value of
        /// COUNTDOWNS_STRUCT_SIZE.
        /// </summary>
        public struct COUNTDOWN
        {
            public string Description;
            public short Quantite; //                                           24    2
            public short Reset; //                                              26    2
            public short Alarme; //                                             28    2
            public ushort NumeroCorporatif; //                                  30    2 bytes
            public string Futur; //                                             32    12
        }

        /// <summary>
        /// The ints at offsets 5, 10 and 19 are not 4-byte aligned, so the 34-byte record is
        /// byte-packed and each field sits exactly at its listed offset.
        /// </summary>
        public struct DELIVERY
        {
            public byte Mode;//                        0        1
            public byte Zonage;//                      1        1
            public byte StreetValidation;//            2        1
            public byte ZipValidation;//               3        1
            public byte UseSectors;//                  4        1
            public int InvoiceCopy;//                  5        4
            public byte InvoiceCopyState;//            9        1
            public int Remarks;  //                     10       4
            public byte AskPaymentMode;//               14       1
            public byte Keyboard;//                    15       1
            public byte OrderTransfer;//               16       1
            public byte DiscountBeforeInvoicing;//     17       1
            public byte DriverCloseMethod;//           18       1
            public int UncoveredZone; //                19       4
            public byte TypeTelephone;//               23       1
            public byte PrintOrderKitchen;//           24       1
            public byte OpenDatabase;//                25       1
            public byte OpenCashDrawer;//              26       1
            public byte DispatchOrderByBatch;//        27       1
            public byte DispatchBatchInAdvance;//      28       1
            public byte DispatchRefreshRate;//         29       1
            public byte DispatchDriverPriority;//      30       1
            public byte DispatchStartDelay;//          31       1
            public byte DispatchReturnDelay;//         32       1
            public byte DispatchDeliveryDelay;//       33       1
                                                       //                 34 bytes total
        }

        public struct DIVISION
        {
            public string Description;     //            22S  0                     24
            public char Disponible; //                    1    24                    1
            public string HoldFireTimer; //               3S   25                    3
            public string Futur2; //                      8S   28                    8
            public char BigDivision; //                   1    36                    1
            public string NumeroCorporatif; //            15S  37                    15
            public byte Options; //                       1    52                    1
            /// <summary>
            /// Twelve bytes at offset 53, so the array is expected to hold 12 entries.
            /// </summary>
            public byte[] DivisionForce; //               12   53                    12
            public byte AgeMinimal; //                    1    65                    1
            public char PourcentProfit; //                1    66                    1
            public string Escomptes; //                   6S   67                    6
            public char MaxProfit; //                     1    73                    1
            public char MinProfit; //                     1    74                    1
            public char WithMember; //                    1    75                    1
            public string Futur1; //                      3S   76                    3
            public string ItemCorporatifPrgLocal;
            public string Taxability; //                  1S   79                    1
            public float PrixMinimumDesired; //           4    80                    4
            public float PourcentSmartCard; //            4    84                    4
            public string NumeroExterne;  //              10S  88                    10
            /// <summary>
            /// Eleven entries at 2 bytes each make the 22 bytes from offset 98.
            /// </summary>
            public string[] NbCompte; //                  11   98                    22 (11 * 2 bytes)
            /// <summary>
            /// Sixteen bytes hold four 4-byte floats, so the array is expected to have 4 entries.
            /// </summary>
            public float[] TipPool; //                    4    +120                  16
            public string SecondName; //                  24   136                   24
            public bool AlcoholTax;  //                   1    155                   1
            public string Futur;//                        19S  156                   19
        }

        public struct EFTCONF
        {
            public byte Protocol;//                   0     1
            public byte ProtocolSmartcardGift;//      1     1
            public byte ProtocolSmartcardLoy;//       2     1
            public byte PreAutTable;//                3     1
            public byte PreAutQck;//                  4     1
            public byte PreAutTakeOut;//              5     1
            public byte PreAutDelivery;//             6     1
            public byte PinPadModel;   //             7     1
            public byte EftOptions;//                 8     1
            public byte EftOptions2; // New byte for new options      9     1
            public byte TipPurchaseCashback;//        10    1
            public byte SmartCardOptions;// New byte for smart card options     11    1
            public byte SmartCardOptions2; // New byte for future use      12    1
            public byte PrintMerchantReceipt;//       13    1
            public int UseSecurePayForPATC; // New int for PATC secure pay  14 - 17 4  (?)
        }

        public struct EMPLOYE
        {
            public string Nom;
        } // 609 (22s)

        public struct EMPLOYEFINGER
        {
            public string Fingers; // size of 10008 (34 * 3 + 7500 * 1)
        }

        public struct ESCOMPTE
        {
            public string Nom;     //                  0     24
            public char TypeEscompte; //                24    1
            public char AccesEmploye; //                25    1
            /// <summary>
            /// Taux is a 4-byte float at offset 26, which is not 4-byte aligned, so this record is
            /// byte-packed as well.
            /// </summary>
            public float Taux; //                       26    4
            public string Disponibilite; //             30    1
            public char EscompteQualite; //             31    1
            public byte Flags; //                       32    1
            public char CalculTaxe; //                  33    1
            public char FactureTaxable; //              34    1
            public short Coupons; //                    35    2
            /// <summary>
            /// Twenty-two bytes starting at 37 end at 59, where NumeroCorporatif begins.
            /// </summary>
            public string NbCompte; //                  37    22 total 59bytes
            public ushort NumeroCorporatif;//16bit     59    2
            public string SecondName; //                61    22
            public string Futur; //                     83
        }

        public struct ESCOMPTESCOUPON
        {
            public string Items;
        }

        public struct HORODATEUR
        {
            public string DescriptionDepartment;
            public string DescriptionShift;
            public string CeduleTemplate;
            public string Pause;
            public string Repas;
            public byte Enable;
            public byte HourAdjust;
            public byte AccessPunchIn;
            public byte OutReading;
            public byte PrintInventorySpecial;
            public byte UsePassword;
            public byte EndOfShift;
            public byte EndOfShitSchedule;
            public byte DecimalReport;
            public byte PayrollCodeReport;
            public byte HourlyRateReport;
        }

        public struct HOTELINTERFACE
        {
            public byte Protocol;
            public byte TCPIP;
            public byte AskFolio;
            public byte AskCustomer;
        }

        /// <summary>
        /// The listed lengths add up to 209 bytes (156 + 53), which equals
        /// IDENTIFICATION_STRUCT_SIZE. Changing any length must be balanced in Futur to keep that
        /// total. Adresse and Periodes are null in a default instance.
        /// </summary>
        public struct IDENTIFICATION
        {
            public string Nom;     //               0       24
            /// <summary>
            /// Four address lines of 24 bytes each, 96 in all, so the array is expected to hold 4
            /// entries.
            /// </summary>
            public string[] Adresse;//              24      4*24 = 96
            public string Futur2;//                 120     16
            public string DebutAnnee; //            136     2
            public int FinAnnee;//                 138     4
            public char DebutSemaine;//             142     1
            /// <summary>
            /// Twelve one-byte period values filling offsets 143 to 154.
            /// </summary>
            public byte[] Periodes; //              143     12
            public byte Flags;//                    155     1
            public string Futur; //                 156     53
                                 //                        209
        }

        /// <summary>
        /// With no StructLayout attribute, C# gives this struct sequential layout, so fields
        /// marshal in declaration order with default packing. Reordering fields or changing any
        /// SizeConst moves every field after it, including the nested PrintToFile block.
        /// </summary>
        public struct IMPRIMANTE
        {
            /// <summary>
            /// ByValTStr keeps the last of the 25 slots for the terminating null, so at most 24
            /// characters survive marshalling and longer names are cut short.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
            public string Nom;//                  0   25
            public char Config;//                 25  1
            public char OnError;//                26  1
            public byte Options;//                27  1
            public short Connection;//            28  2
            public char Redirection;//            30  1
            public uint IPAddress;//              31  4
            public ushort IPPort;//               35  2
            public byte NumeroExterne;//          37  1
            //byte alignment						38  2
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 99)]
            public string CheminExterne;//        40  99
            //byte alignment                        139 1
            public byte Options2;//               140  1
            //byte alignment (for nice 16 bit padding)141  3
            public VirtualPrintInfo PrintToFile;// 144  128 (virtual print (8 + 60 + 60 bytes) + Future (instead of another 8 bytes of future))
            /// <summary>
            /// Sixteen slots with one reserved for the null leave room for at most 15 characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Futur;//                272  8

            /// <summary>
            /// Byte-backed, so a level is stored in a single byte. The values are written as binary
            /// but are used as plain levels 0, 1 and 2, not combined as flags.
            /// </summary>
            public enum PrinterAvailabilityLevel : byte
            {
                NotAvailable = 0b000000,
                Available = 0b000001,
                Preferred = 0b000010,

                /// <summary>
                /// MaxAvailability is an alias equal to Preferred (2). A new, higher level must be
                /// assigned here too, or range checks against MaxAvailability will reject it.
                /// Because two names share the value 2, ToString on it may return either name, so
                /// compare values, not names.
                /// </summary>
                MaxAvailability = Preferred
            }

            /// <summary>
            /// ResetTimeout followed by two Output blocks, one for undecoded and one for decoded
            /// output, each holding a path and its flags.
            /// </summary>
            public struct VirtualPrintInfo
            {
                public uint ResetTimeout;              //    4
                public Output UndecodedOutput;         //(1 + 3 bytes alignment + 60 + 60)    128
                public Output DecodedOutput;  //------------------

                /// <summary>
                /// Path keeps one of its 60 slots for the null terminator, so paths are limited to
                /// 59 characters.
                /// </summary>
                public struct Output
                {
                    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 60)]
                    public string Path;
                    public byte Flags;
                }
            }
        } //280 (45s)

        public struct IMPRIMANTELOGIQUE
        {
            public string Nom;//              0        24
            public string[] Physique;
            public string[] Emplacement;
            public byte Buzzer;
            /// <summary>
            /// Two-dimensional, so both dimensions must be allocated before any entry is set.
            /// </summary>
            public string[,] Options;
            public short[] SectionBar;
            public ushort NumeroCorporatif;
            public string Futur;
        }

        public struct INVENTORY
        {
            public byte Mode;//                                            0      1
            public byte Cost;//                                            1      1
            public byte Service;//                                         2      1
            public byte Legume;//                                          3      1
            public byte UniteStockageRequi;//                              4      1
            public byte MultipleLocation;//                                5      1
            public byte LocationAverageCost;//                             6      1
                                            //                                    7 Bytes Oct28(2019)
        } //2286 (1143s)

        public struct ITEMSINCLUSOLD
        {
            public string Description;
        } //96

        public struct LICENSE
        {
            public int LicenseKey;
        }

        public struct MEMBRE
        {
            public string Nom;//
            public int Prepaid;//
            public int InvoiceCopy;//
            public int Period;//
            public int InterestFee;//
        }

        public struct METEO
        {
            public string Meteo;
        } //18 Bytes

        public struct MIXNMATCH
        {
            public string Description;//     0 [23]   24
            /// <summary>
            /// Description and Flags use 25 bytes, and one padding byte brings the record to 26.
            /// </summary>
            public byte Flags;//             24       1
                              //              25       1 (byte align added 1 byte to the struct)
        }

        public struct MODE
        {
            public string Description;
        }

        public struct PAYMODE
        {
            public string Description;
            public byte PaidIn;
        } // 415 (25 bytes on text descriptions)

        public struct POPUP
        {
            public string Description;
        }

        public struct POSINVENTORY
        {
            public byte Mode;
            public byte Cost;
            public byte ItemCodeManagement;
            public byte TypePrinter;
            public byte LabelLength;
            public byte LabelWidth;
            public byte LabelSeparation;
            public byte LabelStartX;
            public byte LabelStartY;
        }
        public struct REMARQUEQUANTITE
        {
            public string Description;
        }

        public struct RENTAL
        {
            public string Description;
        } //248

        public struct SALESITEMPROFILE
        {
            public string Description;
        }

        public struct SERIALNUMBER
        {
            public string Item;
            public string NumeroSerie;
            public int DateVente;
        } //101

        public struct SERVICE
        {
            public string Description;
        }

        public struct SHORTCUT
        {
            public string Description;
        } //4496 (280s)

        public struct SYSCONFIG
        {
            public int ModernPort;//                0     4
            public byte NameQuickService; //        4     1
            public byte RemarkOnCheck; //           5     1
            public byte CaisseCommune;//            6     1
            public byte AuthorizationAnnulation;//  7     1
            public byte AuthorizationPromo;//       8     1
            public byte AuthorizationDiscount;//    9     1
            public byte UseServices;//              10    1
            public byte NbMenu; //                  11    1
            public byte ErrorPrinterMessageRedirection; // 12    1
            public byte NameOnTable;//              13    1
            public byte ChargedTipCash;//           14    1
            public byte LargeModeOrder;//           15    1
            public byte ForcedCompilationOrder;//   16    1
            public byte BigDivisionSortCheck;//     17    1
            public byte ReadingsTotalByMode; //     18    1
            public byte QuickScan; //               19    1
            public byte EnterIsTab; //              20    1
            public byte CashDrawers; //             21    1
            public byte ShowProgrammedItemPrice;// 22    1
            public byte PaymentTransferWithTip; //  23    1
            public byte RequireID; //               24    1
            public byte CheckOpeningTime; //        25    1
            public byte UseServicesNoServiceDefault;  //    26    1
            public byte PriceLevels;//              27    1
            public byte OrderingReceipt; //         28    1
            public byte ByPassItemService; //       29    1
            public byte PaymentRightAfterInvoice; // 30    1
            public byte ReturnFirstClientServiceChange; // 31    1
            public byte OnScreenCompilation; //     32    1
            public byte ShowRemarksPopupsPrice; //  33    1
            public byte PopupAutoCompleteOnMax;//  34    1
            public byte AutoRecoverOrder; //        35    1
            public string TestStr;
            public byte TestByte;
        }

        public struct TABLEHORAIRE
        {
            public string Description;
        }

        /// <summary>
        /// Pack = 1 removes all padding, and under the default ANSI character set each char
        /// marshals as one byte. The record is then 86 bytes: Taux 0, Numero 4, NbComptePaye 23,
        /// Description 30, Minimum 45, ProchainTaux 49, DateChangement 51, Flags 55, Categorie 56,
        /// Grouping 57, NbCompteReclame 58, Maximum 65, NbItemNontaxable 69, SecondName 70,
        /// Priority 85. With natural alignment Minimum would move to 48 and every later field would
        /// shift.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TAXE
        {
            public float Taux;
            /// <summary>
            /// Each ByValArray field must hold exactly its SizeConst count of chars when marshalled
            /// (19, 7, 15, 7, 15). A default TAXE has all five arrays null, so they need allocating
            /// before use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
            public char[] Numero;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public char[] NbComptePaye;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public char[] Description;
            public float Minimum;
            public short ProchainTaux;
            public int DateChangement;
            public byte Flags;
            public byte Categorie;
            public byte Grouping;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public char[] NbCompteReclame;
            public float Maximum;
            public byte NbItemNontaxable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public char[] SecondName;
            public byte Priority;
        }
        /// <summary>
        /// Carries the same values as TAXE (Description, Taux, Flags, Grouping) as ordinary managed
        /// fields with no marshalling attributes. It can't stand in for TAXE as a binary image, and
        /// Description is a string here rather than a fixed char array.
        /// </summary>
        public struct TAXE_MINIMALIST
        {
            public string Description;
            public float Taux;
            public byte Flags;
            public byte Grouping;
        }

        public struct TIP
        {
            public string TipScoring;
            public string TipPool;
        }

        public struct TRACKEDPAYMENTS
        {
            public string Reference;
        }

        public struct WEBCONNECT
        {
            public byte Table;
            public string TablePath;
            public byte WebOrder;
            public string IpAddress;
            public string HttpPort;
            public string HttpsPort;
            public byte Alerter;
            public byte Planner;
        }
    }
}
namespace FendeZo.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creation is lazy and unlocked. Concurrent first calls may each build a manager,
                // but all of them use the same base name and assembly, and the last assignment is
                // kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's manifest name. Renaming the
                    // namespace or the resource file without updating this string makes lookups
                    // fail with MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FendeZo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so a value set here applies to every thread using this class,
            // not only the caller.
            set {
                resourceCulture = value;
            }
        }
    }
}
