/*
 * Builds a configuration summary in dgvConfig by scanning fixed-size binary record files under
 * DEFAULT_PATH, and handles the form events that pick the data source, extract a zipped backup,
 * export grids to CSV and look up the license. Each Read* method opens its file and reads one
 * record per loop pass into a reused buffer. It decodes a text field with VeloceBuffer.ReadString,
 * counts records whose text is not empty, and adds a row of module, name, count, a fixed number
 * and a Used or NotUsed status. ShowModule clears the grid, runs one or more readers and then
 * FixGrid, which sorts, counts rows and applies the Used Only filter. Picking a zip backup
 * switches DEFAULT_PATH to EXTRACT_PATH and extracts the archive on unzipWorker; on completion the
 * module buttons are enabled and LoadData runs. LoadLicenseDetails zeroes every public
 * Interface...State field and then fills them from the license row in MySQL; ReadChambre reads one
 * of these fields.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using VeloceDiversLib;

namespace FendeZo
{
    public partial class MainForm : Form
    {
        #region items

        // Method to load config file for Agenda Room
        private void ReadChambre()
        {
            //Check if Agenda is enabled
            if (InterfaceAgendaRoomState == 1)
            {
                // InterfaceAgendaRoomState is one of the fields that LoadLicenseDetails resets and
                // reloads from the license row, so this branch depends on a license having been
                // looked up first. The path is built by plain concatenation, so DEFAULT_PATH must
                // already end with a separator for the name to land inside that folder.
                string Chambrepath = DEFAULT_PATH + "file819.dat";
                // One buffer serves every record: each Read overwrites it in place, and only the
                // bytes decoded below are looked at.
                byte[] data = new byte[Structs.CHAMBRE_STRUCT_SIZE];
                int RoomCounter = 0;
                // FileMode.Open throws if the file is missing; nothing here catches it, so the
                // exception leaves this method and, through ShowModule, the click handler that
                // started it.
                using (FileStream fStream = new FileStream(Chambrepath, FileMode.Open))
                {
                    // Each pass takes up to one record's worth of bytes; the loop ends when Read
                    // returns 0 at end of file, so an empty file gives a count of 0.
                    while (fStream.Read(data, 0, Structs.CHAMBRE_STRUCT_SIZE) > 0)
                    {
                        Structs.CHAMBRE chambre = new Structs.CHAMBRE();
                        // Only the first 25 bytes of the record are decoded; the rest of the
                        // record is not read.
                        chambre.Description = VeloceBuffer.ReadString(data, 0, 25);
                        // Unlike most readers below, no Trim is applied before the emptiness test.
                        if (!string.IsNullOrEmpty(chambre.Description)) { RoomCounter++; }
                    }

                    // The status string decides visibility later: DisplayOnlyUsed compares the
                    // Usage cell to Used, so with Used Only checked a NotUsed row is hidden.
                    string status = RoomCounter > 0 ? Used : NotUsed;

                    // Cell order must follow dgvConfig's column order, because DisplayOnlyUsed
                    // reads the status through the Usage column index.
                    dgvConfig.Rows.Add("Reservation", "Reservation Rooms", RoomCounter, 100, status);

                    fStream.Dispose();
                }
            }
            else
            {
                // With the agenda state not 1, a single status row is added, and only when
                // IsValidLicense is set; without a valid license this method adds nothing.
                if (IsValidLicense) dgvConfig.Rows.Add("Agenda Room", "Status", DisabledOnLicense, "", NotUsed);
            }
        }
        // Method to load config file for Pay Mode
        private void ReadPayMode()
        {
            string PayModePath = DEFAULT_PATH + "file4.dat";
            byte[] data = new byte[Structs.PAYMODE_STRUCT_SIZE];
            int PaymodeCounter = 0;
            // Same record-counting pattern as ReadChambre, here for file4.dat, with no license
            // check before opening.
            using (FileStream fStream = new FileStream(PayModePath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.PAYMODE_STRUCT_SIZE) > 0)
                {
                    Structs.PAYMODE PayMode = new Structs.PAYMODE();
                    PayMode.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // Example: a file of three records in which two have a description gives
                    // PaymodeCounter 2, so the row shows 2 and Used; if none has one, 0 and
                    // NotUsed.
                    if (!string.IsNullOrEmpty(PayMode.Description)) { PaymodeCounter++; }
                }

                string status = PaymodeCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Payment Modes", PaymodeCounter, 40, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Table Horaire
        private void ReadTableHoraire()
        {
            string THPath = DEFAULT_PATH + "file123.dat";
            byte[] data = new byte[Structs.TABLEHORAIRE_STRUCT_SIZE];
            int THcounter = 0;
            using (FileStream fStream = new FileStream(THPath, FileMode.Open))
            {
                // Counts time table records by their 25-byte description at offset 0.
                while (fStream.Read(data, 0, Structs.TABLEHORAIRE_STRUCT_SIZE) > 0)
                {
                    Structs.TABLEHORAIRE LigneTableHoraire = new Structs.TABLEHORAIRE();
                    LigneTableHoraire.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(LigneTableHoraire.Description)) { THcounter++; }
                }

                string status = THcounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Time Tables", THcounter, 40, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Escompte
        private void ReadEscomptesCoupon()
        {
            string COUPONPath = DEFAULT_PATH + "escdet.dat";
            byte[] data = new byte[Structs.ESCOMPTESCOUPON_STRUCT_SIZE];
            int couponEscomptecounter = 0;
            using (FileStream fStream = new FileStream(COUPONPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.ESCOMPTESCOUPON_STRUCT_SIZE) > 0)
                {
                    Structs.ESCOMPTESCOUPON COUPONEscompte = new Structs.ESCOMPTESCOUPON();
                    // The text checked here is stored in the struct's Items field rather than a
                    // description, but it is still the first 25 bytes.
                    COUPONEscompte.Items = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(COUPONEscompte.Items)) { couponEscomptecounter++; }
                }

                string status = couponEscomptecounter > 0 ? Used : NotUsed;

                // The fourth cell is an empty string here instead of a number.
                dgvConfig.Rows.Add("Point Of Sales Control", "Discounts (Coupon Mode)", couponEscomptecounter, "", status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Item Inclus OLD
        private void ReadItemInclusOld()
        {
            string ItemsInclusOldPath = DEFAULT_PATH + "file1500.dat";
            byte[] data = new byte[Structs.ITEMSINCLUSOLD_STRUCT_SIZE];
            int itemsInclusOldCounter = 0;
            using (FileStream fStream = new FileStream(ItemsInclusOldPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.ITEMSINCLUSOLD_STRUCT_SIZE) > 0)
                {
                    Structs.ITEMSINCLUSOLD ITEMINCLUSOLD = new Structs.ITEMSINCLUSOLD();
                    ITEMINCLUSOLD.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // Trim before the test means a description made only of spaces is not counted.
                    if (!string.IsNullOrEmpty(ITEMINCLUSOLD.Description.Trim())) { itemsInclusOldCounter++; }
                }

                string status = itemsInclusOldCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Included Items", itemsInclusOldCounter, 100, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Sales Item Profile
        private void ReadSalesItemProfile()
        {
            string SalesItemPath = DEFAULT_PATH + "file153.dat";

            byte[] data = new byte[Structs.SALESITEMPROFILE_STRUCT_SIZE];

            int salesItemProfileCounter = 0;
            using (FileStream fStream = new FileStream(SalesItemPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.SALESITEMPROFILE_STRUCT_SIZE) > 0)
                {
                    Structs.SALESITEMPROFILE SalesProfiles = new Structs.SALESITEMPROFILE();

                    SalesProfiles.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // As in the other trimmed readers, a blank-padded description does not count
                    // as a profile.
                    if (!string.IsNullOrEmpty(SalesProfiles.Description.Trim())) { salesItemProfileCounter++; }
                }

                string status = salesItemProfileCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Sales Items Profile", salesItemProfileCounter, 1000, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Remarque Quantité
        private void ReadRemarquesQuantite()
        {
            string RemarqueQuantityPath = DEFAULT_PATH + "file166.dat";

            byte[] data = new byte[Structs.REMARQUEQUANTITE_STRUCT_SIZE];
            int remarquequantiteCounter = 0;
            using (FileStream fStream = new FileStream(RemarqueQuantityPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.REMARQUEQUANTITE_STRUCT_SIZE) > 0)
                {
                    Structs.REMARQUEQUANTITE remarqueQuantite = new Structs.REMARQUEQUANTITE();
                    remarqueQuantite.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(remarqueQuantite.Description.Trim())) { remarquequantiteCounter++; }
                }

                string status = remarquequantiteCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Remarks By Quantity", remarquequantiteCounter, 200, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Counters
        private void ReadCompteurs()
        {
            string CountersPath = DEFAULT_PATH + "file1700.dat";
            byte[] data = new byte[Structs.COMPTEURS_STRUCT_SIZE];
            int compteurCounter = 0;
            using (FileStream fStream = new FileStream(CountersPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.COMPTEURS_STRUCT_SIZE) > 0)
                {
                    Structs.COMPTEUR CounterData = new Structs.COMPTEUR();
                    CounterData.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // Counts counter records by trimmed description; 100 is the fixed fourth cell
                    // of the row.
                    if (!string.IsNullOrEmpty(CounterData.Description.Trim())) { compteurCounter++; }
                }

                string status = compteurCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Counters", compteurCounter, 100, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Popup
        private void ReadPopups()
        {
            string PopupPath = DEFAULT_PATH + "file1801.dat";
            byte[] data = new byte[Structs.POPUP_STRUCT_SIZE];
            int popupCounter = 0;
            using (FileStream fStream = new FileStream(PopupPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.POPUP_STRUCT_SIZE) > 0)
                {
                    Structs.POPUP popups = new Structs.POPUP();
                    popups.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // Popup records count only when their trimmed description has text.
                    if (!string.IsNullOrEmpty(popups.Description.Trim())) { popupCounter++; }
                }

                string status = popupCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Popups", popupCounter, 60, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Discounts
        private void ReadDiscounts()
        {
            string DiscPath = DEFAULT_PATH + "escompte.dat";
            byte[] data = new byte[Structs.ESCOMPTES_STRUCT_SIZE];
            int discountCounter = 0;
            using (FileStream fStream = new FileStream(DiscPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.ESCOMPTES_STRUCT_SIZE) > 0)
                {
                    Structs.ESCOMPTE discount = new Structs.ESCOMPTE();
                    // Discount names are 35 bytes long, wider than the 25-byte descriptions used
                    // elsewhere.
                    discount.Nom = VeloceBuffer.ReadString(data, 0, 35);
                    if (!string.IsNullOrEmpty(discount.Nom.Trim())) { discountCounter++; }
                }

                string status = discountCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Discounts", discountCounter, 40, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Identification Name
        private void ReadIdentification()
        {
            // Everything in this method, including a missing file, is swallowed by the empty
            // catch, which leaves the text boxes as they were at the point of failure.
            try
            {
                // Unlike the other readers, the path comes from txtPath through Path.Combine
                // instead of DEFAULT_PATH.
                string IdPath = Path.Combine(txtPath.Text, "addid.dat");
                byte[] data = new byte[Structs.IDENTIFICATION_STRUCT_SIZE];
                using (FileStream fStream = new FileStream(IdPath, FileMode.Open))
                {

                    while (fStream.Read(data, 0, Structs.IDENTIFICATION_STRUCT_SIZE) > 0)
                    {
                        Structs.IDENTIFICATION id = new Structs.IDENTIFICATION();
                        // Record layout read here: name in bytes 0 to 39, then three address lines
                        // of 40 bytes each.
                        id.Nom = VeloceBuffer.ReadString(data, 0, 40);
                        // Every record overwrites the name box, so after the loop it holds the
                        // last record's name.
                        txtIdentificationName.Text = id.Nom;
                        id.Adresse = new string[3];

                        for (int i = 0; i < 3; i++)
                        {
                            // Offset is 40 plus 40 per line: i = 0 reads bytes 40 to 79, i = 2
                            // reads bytes 120 to 159; each line gets a newline appended.
                            id.Adresse[i] = (VeloceBuffer.ReadString(data, 40 + (i * 40), 40)) + "\n";
                            // Lines are appended with +=, so text piles up over records and calls;
                            // the radio handlers clear this box before a new source is chosen.
                            txtIdentificationAddress.Text += id.Adresse[i];
                        }

                        // ReadLicense is called from inside the loop only while txtLic is still
                        // empty.
                        if (txtLic.Text == "") ReadLicense();
                    }

                    fStream.Dispose();
                }
            }
            catch
            {

            }
        }
        // Method to load config file for Groups and Keys
        private void ReadGroupsKeys()
        {
            string GroupsKeysPath = DEFAULT_PATH + "file1200.dat";
            byte[] data = new byte[Structs.GROUPSKEY_STRUCT_SIZE];
            int groupKeyCounter = 0;
            using (FileStream fStream = new FileStream(GroupsKeysPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.GROUPSKEY_STRUCT_SIZE) > 0)
                {
                    Structs.CLEGROUPE groupkeys = new Structs.CLEGROUPE();
                    groupkeys.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(groupkeys.Description.Trim())) { groupKeyCounter++; }
                }

                string status = groupKeyCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Groups and Keys", groupKeyCounter, "", status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Taxes
        private void ReadTaxes()
        {
            string TaxPath = DEFAULT_PATH + "govern.dat";
            byte[] data = new byte[Structs.TAXE_STRUCT_SIZE];
            int tax = 0;
            int taxIncludedCounter = 0;
            int taxGroupingCounter = 0;
            string status = "";

            // One pass over govern.dat yields three counts, each tested on its own, so a record
            // with an empty description can still count as included or grouped.
            using (FileStream fStream = new FileStream(TaxPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.TAXE_STRUCT_SIZE) > 0)
                {
                    Structs.TAXE_MINIMALIST taxe = new Structs.TAXE_MINIMALIST();
                    // The tax description starts at offset 30 and is 15 bytes long; flags and
                    // grouping are single bytes at offsets 55 and 57.
                    taxe.Description = VeloceBuffer.ReadString(data, 30, 15);
                    taxe.Flags = data[55];
                    taxe.Grouping = data[57];
                    if (!string.IsNullOrEmpty(taxe.Description.Trim())) { tax++; }
                    // Exact equality: a flags byte of 2 counts, while any other value, even one
                    // with the same bit plus others, does not.
                    if (taxe.Flags == 2) { taxIncludedCounter++; }
                    if (taxe.Grouping == 1) { taxGroupingCounter++; }
                }

                // The single status variable is reassigned before each of the three rows, so each
                // row's status follows its own count.
                status = tax > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Taxes", tax, 5, status);

                status = taxIncludedCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Taxes Included", taxIncludedCounter, 5, status);

                status = taxGroupingCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Taxes Grouping", taxGroupingCounter, 5, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Categories Taxes
        private void ReadCategorieTaxes()
        {
            string TaxCategoryPath = DEFAULT_PATH + "categtax.dat";
            byte[] data = new byte[Structs.CATEGORIETAXE_STRUCT_SIZE];
            int taxCategoryCounter = 0;

            using (FileStream fStream = new FileStream(TaxCategoryPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.CATEGORIETAXE_STRUCT_SIZE) > 0)
                {
                    Structs.CATEGORIETAXE taxCategory = new Structs.CATEGORIETAXE();
                    taxCategory.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(taxCategory.Description.Trim())) { taxCategoryCounter++; }
                }

                string status = taxCategoryCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Taxes Category", taxCategoryCounter, 5, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Big Divisions
        private void ReadBigDivisions()
        {
            string bigDivisionPath = DEFAULT_PATH + "file1300.dat";
            byte[] data = new byte[Structs.BIGDIVISIONS_STRUCT_SIZE];
            int bigDivisionCounter = 0;
            using (FileStream fStream = new FileStream(bigDivisionPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.BIGDIVISIONS_STRUCT_SIZE) > 0)
                {
                    Structs.BIGDIVISION bigDivision = new Structs.BIGDIVISION();
                    bigDivision.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(bigDivision.Description.Trim())) { bigDivisionCounter++; }
                }

                string status = bigDivisionCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Big Divisions", bigDivisionCounter, 40, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Modes
        private void ReadModes()
        {
            string ModePath = DEFAULT_PATH + "modes.dat";

            byte[] data = new byte[Structs.MODE_STRUCT_SIZE];

            int modesCounter = 0;
            using (FileStream fStream = new FileStream(ModePath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.MODE_STRUCT_SIZE) > 0)
                {
                    Structs.MODE modes = new Structs.MODE();

                    modes.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(modes.Description.Trim())) { modesCounter++; }
                }

                string status = modesCounter > 0 ? Used : NotUsed;

                // Modes are counted like the other records; the fourth cell is 4.
                dgvConfig.Rows.Add("Point Of Sales Control", "Modes", modesCounter, 4, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Shortcuts
        private void ReadShortcuts()
        {
            string ShortcutsPath = DEFAULT_PATH + "file814.dat";

            byte[] data = new byte[Structs.SHORTCUTS_STRUCT_SIZE];

            int shortcutCounter = 0;
            using (FileStream fStream = new FileStream(ShortcutsPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.SHORTCUTS_STRUCT_SIZE) > 0)
                {
                    Structs.SHORTCUT shortcuts = new Structs.SHORTCUT();

                    // Shortcut descriptions are 40 bytes; the row's fourth cell is 0.
                    shortcuts.Description = VeloceBuffer.ReadString(data, 0, 40);
                    if (!string.IsNullOrEmpty(shortcuts.Description.Trim())) { shortcutCounter++; }
                }

                string status = shortcutCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Backoffice Shortcuts", shortcutCounter, 0, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Logical Printers
        private void ReadImprimanteLogique()
        {
            string LogPrintPath = DEFAULT_PATH + "file15.dat";
            byte[] data = new byte[Structs.IMPRIMANTELOGIQUE_STRUCT_SIZE];
            int logicalPrinterCounter = 0;
            using (FileStream fStream = new FileStream(LogPrintPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.IMPRIMANTELOGIQUE_STRUCT_SIZE) > 0)
                {
                    Structs.IMPRIMANTELOGIQUE LogPrint = new Structs.IMPRIMANTELOGIQUE();
                    LogPrint.Nom = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(LogPrint.Nom.Trim())) { logicalPrinterCounter++; }
                }

                string status = logicalPrinterCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Logical Printers", logicalPrinterCounter, 40, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Divisions
        private void ReadDivisions()
        {
            string DivPath = DEFAULT_PATH + "file1100.dat";
            byte[] data = new byte[Structs.DIVISIONS_STRUCT_SIZE];
            int divisionCounter = 0;
            using (FileStream fStream = new FileStream(DivPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.DIVISIONS_STRUCT_SIZE) > 0)
                {
                    Structs.DIVISION division = new Structs.DIVISION();
                    division.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // No Trim here, as in ReadChambre and ReadPayMode.
                    if (!string.IsNullOrEmpty(division.Description)) { divisionCounter++; }
                }

                string status = divisionCounter > 0 ? Used : NotUsed;

                // The count shown is one less than the records counted, while status uses the full
                // count: a file with one named division shows 0 yet Used.
                dgvConfig.Rows.Add("Point Of Sales Control", "Divisions", divisionCounter - 1, 100, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Mix n Match
        private void ReadMixNMatch()
        {
            string MixNmatchPath = DEFAULT_PATH + "file1803.dat";

            byte[] data = new byte[Structs.MIXNMATCH_STRUCT_SIZE];

            int mixnCounter = 0;
            using (FileStream fStream = new FileStream(MixNmatchPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.MIXNMATCH_STRUCT_SIZE) > 0)
                {
                    Structs.MIXNMATCH mixnmatch = new Structs.MIXNMATCH();

                    mixnmatch.Description = VeloceBuffer.ReadString(data, 0, 25);
                    if (!string.IsNullOrEmpty(mixnmatch.Description.Trim())) { mixnCounter++; }
                }

                string status = mixnCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Mix N Match", mixnCounter, 200, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Serial Numbers
        private void ReadSerialNumbers()
        {
            string SerialNumberPath = DEFAULT_PATH + "file848.dat";
            byte[] data = new byte[Structs.SERIALNUMBERS_STRUCT_SIZE];
            int serialNumberCounter = 0;
            int SoldCounter = 0;

            using (FileStream fStream = new FileStream(SerialNumberPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.SERIALNUMBERS_STRUCT_SIZE) > 0)
                {
                    Structs.SERIALNUMBER serial = new Structs.SERIALNUMBER();
                    // The serial text starts at offset 2, not 0, and is 25 bytes long.
                    serial.NumeroSerie = VeloceBuffer.ReadString(data, 2, 25);
                    // The sale value is a 4-byte integer at offset 44, read in the machine's byte
                    // order by BitConverter.
                    serial.DateVente = BitConverter.ToInt32(data, 44);
                    if (!string.IsNullOrEmpty(serial.NumeroSerie)) { serialNumberCounter++; }
                    // Sold records are counted apart from the serial text, by a positive value
                    // alone.
                    if (serial.DateVente > 0) { SoldCounter++; }
                }

                string status = serialNumberCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Serial Numbers", serialNumberCounter, 1000000, status);
                // Both rows carry the status worked out from serialNumberCounter, so the sold row
                // shows Used whenever any serial exists, even with SoldCounter 0.
                dgvConfig.Rows.Add("Point Of Sales Control", "Serial Numbers Sold", SoldCounter, 1000000, status);

                fStream.Dispose();
            }
        }
        // Method to load config file for Countdown
        private void ReadCountdowns()
        {
            string CountDownPath = DEFAULT_PATH + "countdwn.dat";

            byte[] data = new byte[Structs.COUNTDOWNS_STRUCT_SIZE];

            int countDownCounter = 0;
            using (FileStream fStream = new FileStream(CountDownPath, FileMode.Open))
            {
                while (fStream.Read(data, 0, Structs.COUNTDOWNS_STRUCT_SIZE) > 0)
                {
                    Structs.COUNTDOWN countDown = new Structs.COUNTDOWN();

                    countDown.Description = VeloceBuffer.ReadString(data, 0, 25);
                    // Countdowns count only records with a non-blank trimmed description.
                    if (!string.IsNullOrEmpty(countDown.Description.Trim())) { countDownCounter++; }
                }

                string status = countDownCounter > 0 ? Used : NotUsed;

                dgvConfig.Rows.Add("Point Of Sales Control", "Countdowns", countDownCounter, 60, status);

                fStream.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Writes the grid's visible columns to a CSV file after two header lines giving the
        /// merchant name and license. Errors are reported in a message box and not rethrown, so
        /// btnExport_Click goes on to check whether the file exists.
        /// </summary>
        private void ExportToCSV(DataGridView dataGridView, string filePath)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                //Print Merchant and License
                sb.Append("Merchant: " + txtIdentificationName.Text);
                // After the license line a blank line separates the header block from the column
                // titles.
                sb.AppendLine();
                sb.Append("License: " + txtLic.Text);
                sb.AppendLine();
                sb.AppendLine();

                // Append headers
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    // Hidden columns are skipped both here and in the rows, so titles and values
                    // stay aligned.
                    if (column.Visible)
                    {
                        // Every title is followed by a comma, so each line of the file ends with
                        // one.
                        sb.Append(column.HeaderText + ",");
                    }
                }
                sb.AppendLine();

                // Append rows
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    // Rows are walked through Rows with no check of row.Visible, so rows hidden by
                    // Used Only are exported too.
                    for (int i = 0; i < dataGridView.Columns.Count; i++)
                    {
                        if (dataGridView.Columns[i].Visible == true)
                        {
                            // A null cell value becomes an empty field.
                            string cell = row.Cells[i].Value?.ToString() ?? "";
                            // Standard CSV quoting: a value holding a comma, quote or line break
                            // is wrapped in quotes with inner quotes doubled, so He said "hi"
                            // becomes "He said ""hi""".
                            if (cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0) cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                            sb.Append(cell + ",");
                        }
                    }
                    sb.AppendLine();
                }

                // Write to file
                System.IO.File.WriteAllText(filePath, sb.ToString());
                // The message promises the file will open; the opening is done by btnExport_Click
                // after this returns.
                MessageBox.Show("Config file exported successfully! The file will open automatically.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error exporting the config file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when txtPath has text and file16.dat exists under DEFAULT_PATH; the
        /// text in txtPath does not take part in the file check.
        /// </summary>
        public bool IsValidPath()
        {
            if (txtPath.Text != "" && File.Exists(DEFAULT_PATH + "\\file16.dat"))
            {
                return true;
            }
            else return false;
        }

        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            // radioLanvalia selects a local folder; otherwise a zip backup file is chosen and is
            // only extracted later by btnUnzipBackup_Click.
            if (radioLanvalia.Checked)
            {
                pathBrowseDiag.SelectedPath = "C:\\";
                pathBrowseDiag.Description = "Select the Veloce folder";
                if (pathBrowseDiag.ShowDialog() == DialogResult.OK)
                {

                    // A separator is appended so txtPath always ends with one, for later string
                    // concatenation.
                    txtPath.Text = pathBrowseDiag.SelectedPath.ToString() + Path.DirectorySeparatorChar;
                    ReadLicense();
                    // Identification is read only if no name is shown yet, so an earlier name is
                    // kept.
                    if (String.IsNullOrEmpty(txtIdentificationName.Text)) ReadIdentification();
                }
            }
            else
            {
                if (openCloudBackupZip.ShowDialog() == DialogResult.OK)
                {
                    // In backup mode txtPath holds the zip file's full name, which
                    // btnUnzipBackup_Click checks with File.Exists.
                    txtPath.Text = openCloudBackupZip.FileName;
                    ReadLicense();
                    if (String.IsNullOrEmpty(txtIdentificationName.Text)) ReadIdentification();
                }
            }
        }

        /// <summary>
        /// Turns on double buffering, sorts the grid by its first column, writes the row count into
        /// the summary label and then applies the Used Only filter.
        /// </summary>
        public void FixGrid(DataGridView dgv, string usage)
        {
            // DoubleBuffered is not public on DataGridView, so it is set through reflection; the
            // same property is set again below through GetProperty.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, dgv, new object[] { true });
            // Sorting by column 0 puts rows in ascending order of their first cell, the module
            // name.
            dgv.Sort(dgv.Columns[0], ListSortDirection.Ascending);
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dgv, true, null);
            // Rows.Count includes rows that DisplayOnlyUsed is about to hide, so the label gives
            // the total, e.g. 12 rows with usage "config(s)" give "Configuration Summary - 12
            // config(s)".
            int count = dgv.Rows.Count;
            lblConfigurationSummary.Text = string.Format("Configuration Summary - {0} {1}", count, usage);
            // The filter always runs on dgvConfig, even when FixGrid was called for dgvBaseItem.
            DisplayOnlyUsed();
        }

        /// <summary>
        /// Adds a row of the configuration grid painted with the given color, unless "No Color" is checked
        /// </summary>
        private void AddBackgroundStyle(string module, string name, string value, Color color)
        {
            // Rows.Add returns the new row's index, used below to style that row; the status of
            // such a row is always Used and its fourth cell empty.
            int n = dgvConfig.Rows.Add(module, name, value, "", Used);
            if (!checkNoColor.Checked)
                dgvConfig.Rows[n].DefaultCellStyle.BackColor = color;
        }

        /// <summary>
        /// With "Used Only" checked, shows only the configurations whose usage is "Used"
        /// </summary>
        private void DisplayOnlyUsed()
        {
            // The current cell is cleared first so that no row about to be hidden still holds it.
            dgvConfig.CurrentCell = null;
            foreach (DataGridViewRow row in dgvConfig.Rows)
                row.Visible = !checkUsedOnly.Checked || Used.Equals(row.Cells[Usage.Index].Value);
        }

        private void checkUsedOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Re-filters the rows already in the grid; no file is read again.
            DisplayOnlyUsed();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Only the grid on screen is exported; with neither visible, or the visible one empty,
            // nothing happens.
            if (dgvConfig.Visible)
            {
                // Create a CSV file
                if (dgvConfig.Rows.Count > 0)
                {
                    // The file goes to the process's current working directory, named from the
                    // merchant name, a fixed tag and a yyyyMMddHHmmss timestamp, so each export
                    // gets a new file.
                    string filePath = Path.Combine(Directory.GetCurrentDirectory(), txtIdentificationName.Text + "-ConfigExport-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");

                    ExportToCSV(dgvConfig, filePath);
                    // Open the CSV file
                    if (File.Exists(filePath)) System.Diagnostics.Process.Start(filePath);
                }
            }
            else if (dgvBaseItem.Visible)
            {
                // Create a CSV file
                if (dgvBaseItem.Rows.Count > 0)
                {
                    string filePath = Path.Combine(Directory.GetCurrentDirectory(), txtIdentificationName.Text + "-BaseItemsExport-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");

                    ExportToCSV(dgvBaseItem, filePath);
                    // Open the CSV file
                    if (File.Exists(filePath)) System.Diagnostics.Process.Start(filePath);
                }
            }
        }

        #region Modules

        /// <summary>
        /// Shows only the configurations of one module
        /// </summary>
        private void ShowModule(Action readModule)
        {
            dgvConfig.Rows.Clear();
            dgvConfig.Visible = true;
            dgvBaseItem.Visible = false;
            // An exception from the reader, such as a missing file, leaves here before FixGrid, so
            // the label and filter are not updated.
            readModule();
            FixGrid(dgvConfig, "config(s)");
        }

        private void btnReadPointOfSalesControl_Click(object sender, EventArgs e) { ShowModule(PointOfSalesControl); }
        private void btnReadCaisse_Click(object sender, EventArgs e) { ShowModule(ReadCaisse); }
        private void btnReadSysConf_Click(object sender, EventArgs e) { ShowModule(ReadSystemConf); }
        private void btnReadClientAccount_Click(object sender, EventArgs e) { ShowModule(ClientAccount); }
        private void btnReadAccountingInterface_Click(object sender, EventArgs e) { ShowModule(ReadCompteComptable); }
        private void btnReadBarInterface_Click(object sender, EventArgs e) { ShowModule(ReadBarInterfaceConf); }
        private void btnReadEft_Click(object sender, EventArgs e) { ShowModule(ReadEftConf); }
        private void btnHotelInterface_Click(object sender, EventArgs e) { ShowModule(ReadHotelInterfaceConf); }
        private void btnReadTimeAttendance_Click(object sender, EventArgs e) { ShowModule(ReadHorodateurConf); }
        private void btnReadDelivery_Click(object sender, EventArgs e) { ShowModule(ReadDeliveryConf); }
        private void btnReadRental_Click(object sender, EventArgs e) { ShowModule(ReadRental); }
        private void btnReadReservation_Click(object sender, EventArgs e) { ShowModule(ReadChambre); }
        private void btnReadInventairePos_Click(object sender, EventArgs e) { ShowModule(ReadPosInventoryConf); }
        private void btnReadInventory_Click(object sender, EventArgs e) { ShowModule(ReadInventoryConf); }
        private void btnReadWebConnect_Click(object sender, EventArgs e) { ShowModule(ReadWebConnect); }
        /// <summary>
        /// Corporate shows two readers' rows together in one grid before sorting.
        /// </summary>
        private void btnReadCorporate_Click(object sender, EventArgs e) { ShowModule(() => { ReadCorporate(); ReadCorporateLocal(); }); }

        private void btnReloadAllConfig_Click(object sender, EventArgs e)
        {
            // Reloads every configuration through LoadData rather than a single module.
            LoadData();
        }

        /// <summary>
        /// Same steps as ShowModule but for dgvBaseItem, which is shown while dgvConfig is hidden.
        /// </summary>
        private void btnReadBaseItem_Click(object sender, EventArgs e)
        {
            dgvBaseItem.Rows.Clear();
            dgvBaseItem.Visible = true;
            dgvConfig.Visible = false;
            ReadBaseItem();
            FixGrid(dgvBaseItem, "item(s)");
        }

        #endregion

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the body runs only for the
        /// radio that became checked.
        /// </summary>
        private void radioLanvalia_CheckedChanged(object sender, EventArgs e)
        {
            if (radioLanvalia.Checked)
            {
                groupModules.Enabled = false;
                txtLic.Text = "";
                // Local switches the form to the folder source; the license, path, identification
                // and grid are wiped so nothing from the backup source remains.
                Local = true;
                dgvConfig.Rows.Clear();
                txtPath.Text = "";
                txtIdentificationAddress.Text = "";
                txtIdentificationName.Text = "";
                // FixGrid on the emptied grid sets the summary label to a count of 0.
                FixGrid(dgvConfig, "config(s)");
                txtPath.Text = "";
                // In folder mode the unzip button and its progress display are turned off and
                // btnRead is enabled.
                btnUnzipBackup.Enabled = false;
                btnRead.Enabled = true;
                progressUnzip.Visible = false;
                lblUnzipPercentage.Visible = false;
            }
        }

        private void radioCloudBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (radioCloudBackup.Checked)
            {
                Local = false;
                groupModules.Enabled = false;
                // In backup mode txtLic becomes editable, so a license can be typed instead of
                // read from files.
                txtLic.ReadOnly = false;
                dgvConfig.Rows.Clear();
                txtPath.Text = "";
                txtIdentificationAddress.Text = "";
                txtIdentificationName.Text = "";
                txtLic.Text = "";
                FixGrid(dgvConfig, "config(s)");
                // Only unzipping is offered until extraction finishes; btnRead stays disabled.
                btnUnzipBackup.Enabled = true;
                btnRead.Enabled = false;
                progressUnzip.Visible = true;
                lblUnzipPercentage.Visible = true;
            }
        }

        private void btnUnzipBackup_Click(object sender, EventArgs e)
        {
            if (File.Exists(txtPath.Text))
            {
                // DEFAULT_PATH is switched before the worker starts, because the worker and every
                // reader build their paths from it.
                DEFAULT_PATH = EXTRACT_PATH;
                progressUnzip.Value = 0;
                lblUnzipPercentage.Text = "0%";
                // The zip path is passed as the worker argument, so DoWork does not read txtPath
                // from its background thread.
                unzipWorker.RunWorkerAsync(txtPath.Text);
            }
            else
            {
                MessageBox.Show(txtPath.Text + " is not a valid Cloud Backup file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Extracts every file of the Cloud Backup into DEFAULT_PATH, reporting the percentage done
        /// </summary>
        private void unzipWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread; CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(DEFAULT_PATH);
            using (ZipArchive zip = ZipFile.OpenRead((string)e.Argument))
            {
                for (int i = 0; i < zip.Entries.Count; i++)
                {
                    // Entries with an empty Name are folder entries and are skipped, though their
                    // progress is still reported.
                    if (zip.Entries[i].Name != "")
                        zip.Entries[i].ExtractToFile(DEFAULT_PATH + zip.Entries[i].Name, true);
                    // Integer percentage of entries handled: with 4 entries it reports 25, 50, 75
                    // and 100. ReportProgress needs WorkerReportsProgress enabled on unzipWorker.
                    unzipWorker.ReportProgress((i + 1) * 100 / zip.Entries.Count);
                }
            }
        }

        private void unzipWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that started it, here the UI thread, so
            // controls can be updated directly.
            progressUnzip.Value = e.ProgressPercentage;
            lblUnzipPercentage.Text = e.ProgressPercentage + "%";
        }

        private void unzipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error; the module buttons then stay
            // disabled.
            if (e.Error != null)
            {
                MessageBox.Show("Error extracting the Cloud Backup: " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                groupModules.Enabled = true;
                // Module buttons are enabled and everything is loaded from the extracted files
                // only after a successful extraction.
                LoadData();
            }
        }

        /// <summary>
        /// Returns whether the license exists as a client_id in the license table. The shared con,
        /// cmd and dr fields are reused, and any exception shows a message and returns false, so a
        /// database error looks the same as an unknown license.
        /// </summary>
        private bool IsLicenseExist(string License)
        {
            try
            {
                cmd = new MySqlCommand();
                con.Open();
                cmd.Connection = con;
                // The license goes in as a parameter instead of being pasted into the SQL text.
                cmd.CommandText = "SELECT client_id FROM wp_xml_client_feed WHERE client_id = @license";
                cmd.Parameters.AddWithValue("@license", License);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    con.Close();
                    // The first row read is enough; the connection is closed before returning
                    // true.
                    return true;
                }
                con.Close();
                return false;

            }
            catch (MySqlException ex)
            {
                con.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Looks the license up in the license database and sets which modules it covers
        /// </summary>
        private bool LoadLicenseDetails(string license)
        {
            // GetFields() with no flags returns public fields, so only public fields named
            // Interface...State take part; SetValue with a short requires each to be of type
            // short.
            FieldInfo[] states = GetType().GetFields().Where(f => f.Name.StartsWith("Interface") && f.Name.EndsWith("State")).ToArray();
            foreach (FieldInfo state in states)
                state.SetValue(this, (short)0);

            // IsValidLicense is set here for ReadChambre and other readers to consult.
            IsValidLicense = IsLicenseExist(license);
            if (!IsValidLicense) return false;

            try
            {
                con.Open();
                // The full row is loaded on a new command; con must have been closed by
                // IsLicenseExist before it is opened again here.
                cmd = new MySqlCommand("SELECT * FROM wp_xml_client_feed WHERE client_id = @license", con);
                cmd.Parameters.AddWithValue("@license", license);
                dr = cmd.ExecuteReader();
                dr.Read();
                // Each field is filled from the column of the same name, so column names must
                // match the field names exactly; a missing column or a NULL value throws, and the
                // finally only closes the connection, so the exception reaches the caller.
                foreach (FieldInfo state in states)
                    state.SetValue(this, Convert.ToInt16(dr[state.Name]));
            }
            finally
            {
                con.Close();
            }
            // Reached only after the states have been copied without an exception.
            return true;
        }
    }
}
