/*
 * Fills the configuration grid and the base-item grid from fixed-size binary records in data files
 * under DEFAULT_PATH. Each reader opens its file and reads one record at a time into a buffer of
 * the record's size. It picks values at fixed byte offsets, maps numeric codes to display names
 * through switch tables, and adds rows to dgvConfig or dgvBaseItem. The EFT, bar and accounting
 * readers first check their Interface...State field; when it is not 1 they add a
 * disabled-on-license row, and only if IsValidLicense is set. ReadCompteComptable calls
 * ReadCompteComptableConf only after finding at least one account, and only ReadMeteo catches
 * errors, so elsewhere a missing file's exception reaches the caller.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using VeloceDiversLib;

namespace FendeZo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Adds the EFT and smart-card rows. The loop decodes the protocol, model and card-protocol
		/// names for each record, so the last record read decides what is shown. The option bytes
		/// are read once after the loop from whatever the buffer then holds. Each half adds its
		/// rows only when its own state is 1; when just one state is 1, the other half gets a
		/// license status row instead.
		/// </summary>
		private void ReadEftConf()
		{
			// The file is opened when either feature is on. When both are off, only the single EFT
			// status row below is added, and only with a valid license, so no smart-card status
			// row appears.
			if(InterfaceEftState == 1 || InterfaceEftSmartCardState == 1)
			{
				string szPath = DEFAULT_PATH + "file65.dat";

				byte[] buffer = new byte[Structs.EFTCONF_STRUCT_SIZE];

				// These starting names stand if the file has no records. The used markers below
				// compare against these same strings, so the rows then show as not used.
				string szProtocol = "Inactive";
				string szSCProtocolGIFT = "Inactive";
				string szSCProtocolLOY = "Inactive";
				string szModel = "None";

				// The flags hold raw masked values such as 0 or 128, not 0 or 1, and the rows only
				// test them against zero. Several of them are reassigned later with smart-card
				// bits.
				int flags, flags2, flags3, flags4, flags5, flags6, flags7, flags8, flags9, flags10, flags11;

				Structs.EFTCONF eftconf = new Structs.EFTCONF();
				
				using (FileStream fs = new FileStream(szPath, FileMode.Open))
				{
					// Any positive read counts as a record, so a short final read is decoded too;
					// the tail of the buffer past the bytes read keeps the previous record's
					// contents.
					while (fs.Read(buffer, 0, Structs.EFTCONF_STRUCT_SIZE) > 0)
					{
						eftconf.Protocol					= buffer[00];
						eftconf.PreAutTable					= buffer[01];
						
						eftconf.PinPadModel					= buffer[48];
						eftconf.PrintMerchantReceipt		= buffer[49];
						eftconf.ProtocolSmartcardGift		= buffer[50];
						eftconf.ProtocolSmartcardLoy		= buffer[51];

						if(InterfaceEftState == 1)
						{
							// There is no default case, so a model byte above 15 keeps the name
							// from an earlier record, or None.
							switch(eftconf.PinPadModel)
							{
								case 0: szModel = "None";			break;
								case 1: szModel = "VX810";			break;
								case 2: szModel = "i3070";			break;
								case 3: szModel = "VX570";			break;
								case 4: szModel = "VX820";			break;
								case 5: szModel = "IPP350";			break;
								case 6: szModel = "IWL250";			break;
								case 7: szModel = "ICT250";			break;
								case 8: szModel = "IPP320";			break;
								case 9: szModel = "PAX S80";		break;
								case 10: szModel = "Desk 5000";		break;
								case 11: szModel = "ISMP4";			break;
								case 12: szModel = "Bolt";			break;
								case 13: szModel = "P400 Cloud";	break;
								case 14: szModel = "Pax Generic";	break;
								case 15: szModel = "P400 PosPad";	break;
							}

							// Code 17 has no case, so like any value above 24 it falls to the
							// default and shows as Old Protocol.
							switch(eftconf.Protocol)
							{
								case 00: szProtocol = "Inactive";					break;
								case 01: szProtocol = "Emulation";					break;
								case 02: szProtocol = "Emulation + Error";			break;
								case 03: szProtocol = "Desjardins DOS";				break;
								case 04: szProtocol = "Global Payments";			break;
								case 05: szProtocol = "Paymentech";					break;
								case 06: szProtocol = "Paymentech ECR";				break;
								case 07: szProtocol = "CTPaiment ECR";				break;
								case 08: szProtocol = "Global Payment ECR";			break;
								case 09: szProtocol = "Tender Retail";				break;
								case 10: szProtocol = "Desjardins FLEX";			break;
								case 11: szProtocol = "Global Payment UK VelPAY";	break;
								case 12: szProtocol = "FirstData Canada VelPAY";	break;
								case 13: szProtocol = "Vantiv USA VelPAY";			break;
								case 14: szProtocol = "Moneris Canada VelPAY";		break;
								case 15: szProtocol = "Global Payment Canada VelPAY"; break;
								case 16: szProtocol = "Chase Paymentech Canada VelPAY";	break;
								case 18: szProtocol = "Heartland USA VelPAY";		break;
								case 19: szProtocol = "Desjardins Canada VelPAY";	break;
								case 20: szProtocol = "TDBank Canada VelPAY";		break;
								case 21: szProtocol = "EvoPayments USA VelPAY"; 	break;
								case 22: szProtocol = "CardConnect USA VelPAY"; 	break;
								case 23: szProtocol = "PayFacto Canada";			break;
								case 24: szProtocol = "PayFacto USA";				break;
								default: szProtocol = "Old Protocol";				break;
							}
						}

						if(InterfaceEftSmartCardState == 1)
						{
							// Gift codes above 11 have no case and leave the previously decoded
							// name unchanged.
							switch(eftconf.ProtocolSmartcardGift)
							{
								case 0: szSCProtocolGIFT = "Inactive";				break;
								case 1: szSCProtocolGIFT = "Emulation";				break;
								case 2: szSCProtocolGIFT = "Emulation + Error";		break;
								case 3: szSCProtocolGIFT = "GGGolf";				break;
								case 4: szSCProtocolGIFT = "Datacandy (Deprecated)";break;
								case 5: szSCProtocolGIFT = "Desjardins Flex";		break;
								case 6: szSCProtocolGIFT = "Freebees";				break;
								case 7: szSCProtocolGIFT = "Givex";					break;
								case 8: szSCProtocolGIFT = "Connect N Go";			break;
								case 9: szSCProtocolGIFT = "Ackroo";				break;
								case 10: szSCProtocolGIFT = "Datacandy";			break;
								case 11: szSCProtocolGIFT = "See My Apps"; 			break;
							}

							// The loyalty codes do not line up with the gift codes: for example, 5
							// is Local Prepaid here but Desjardins Flex in the gift table, so each
							// byte needs its own table.
							switch(eftconf.ProtocolSmartcardLoy)
							{
								case 0: szSCProtocolLOY = "Inactive";				break;
								case 1: szSCProtocolLOY = "Emulation";				break;
								case 2: szSCProtocolLOY = "Emulation + Error";		break;
								case 3: szSCProtocolLOY = "GGGolf";					break;
								case 4: szSCProtocolLOY = "Datacandy (Deprecated)";	break;
								case 5: szSCProtocolLOY = "Local Prepaid";			break;
								case 6: szSCProtocolLOY = "Desjardins Flex";		break;
								case 7: szSCProtocolLOY = "Freebees";				break;
								case 8: szSCProtocolLOY = "Givex";					break;
								case 9: szSCProtocolLOY = "Datacandy";				break;
								case 10: szSCProtocolLOY = "Connect N Go";			break;
							}
						}
					}
					
					string info = "", used = "";

					// These are read after the loop, so they come from the buffer's last contents.
					// With an empty file the buffer is still zeroed and every option shows
					// Disabled.
					eftconf.EftOptions					= buffer[52];
					eftconf.EftOptions2					= buffer[53];
					eftconf.TipPurchaseCashback			= buffer[41];
					
					// The smart-card option bytes sit near offset 1870, so EFTCONF_STRUCT_SIZE
					// must exceed 1871 or this indexing throws.
					eftconf.SmartCardOptions			= buffer[1870];
					eftconf.SmartCardOptions2			= buffer[1871];

					// Each mask isolates one bit. For example, an EftOptions byte of 129 gives
					// flags = 1 and flags2 = 128, and both rows show Enabled.
					flags = eftconf.EftOptions & 1;
					flags2 = eftconf.EftOptions & 128;
					flags3 = eftconf.EftOptions2 & 1;
					flags4 = eftconf.EftOptions2 & 2;
					flags5 = eftconf.EftOptions2 & 16;
					flags6 = eftconf.EftOptions2 & 8;
					flags7 = eftconf.EftOptions2 & 32;
					flags8 = eftconf.EftOptions2 & 128;
					flags9 = eftconf.EftOptions2 & 4;

					if(InterfaceEftState == 1)
					{
						// Bit 1 of TipPurchaseCashback drives tip and bit 2 drives cash back; only
						// the EFT rows use them, so they are masked only in this branch.
						flags10 = eftconf.TipPurchaseCashback	& 1;
						flags11 = eftconf.TipPurchaseCashback	& 2;

						// The used marker comes from the name text, so protocol code 0, or no
						// record at all, marks the row not used.
						used = szProtocol != "Inactive" ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Configuration", "EFT Protocol", szProtocol, "", used);

						used = szModel != "None" ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Configuration", "Pinpad Model", szModel, "", used);
						
						// Each option row below follows the same rule: zero gives Disabled and
						// NotUsed, and any nonzero masked value gives Enabled and Used.
						info = flags == 0 ? "Disabled" : "Enabled";
						used = flags != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Customer Receipt Included on Quick Service Check", info, "", used);

						info = flags2 == 0 ? "Disabled" : "Enabled";
						used = flags2 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Employee Name on Transaction Receipt", info, "", used);

						info = flags3 == 0 ? "Disabled" : "Enabled";
						used = flags3 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Transactions List On Batch Close Report", info, "", used);

						info = flags4 == 0 ? "Disabled" : "Enabled";
						used = flags4 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Refuse Cash Payment On Terminal", info, "", used);

						info = flags5 == 0 ? "Disabled" : "Enabled";
						used = flags5 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Shortcut to Preauth in Functions", info, "", used);

						info = flags6 == 0 ? "Disabled" : "Enabled";
						used = flags6 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Merchant Receipt Before Client Receipt (If Possible)", info, "", used);

						info = flags7 == 0 ? "Disabled" : "Enabled";
						used = flags7 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Allow Preauthorization When Amount > Amount Due", info, "", used);
						
						info = flags8 == 0 ? "Disabled" : "Enabled";
						used = flags8 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Print Merchant Receipt", info, "", used);

						info = flags9 == 0 ? "Disabled" : "Enabled";
						used = flags9 != 0 ? Used : NotUsed;
						// This row is listed under Configuration, yet it comes from bit 4 of
						// EftOptions2 like the Operation rows around it.
						dgvConfig.Rows.Add("EFT - Configuration", "Transaction Confirmation on Screen", info, "", used);

						info = flags10 == 0 ? "Disabled" : "Enabled";
						used = flags10 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Tip on Purchase", info, "", used);

						info = flags11 == 0 ? "Disabled" : "Enabled";
						used = flags11 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Cash back on Debit Purchase", info, "", used);

                        // Any nonzero byte counts as enabled, not only 1.
                        byte MerchantPrintMode = eftconf.PrintMerchantReceipt;
                        info = MerchantPrintMode == 0 ? "Disabled" : "Enabled";
						used = MerchantPrintMode != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Operation", "Print Merchant Receipt", info, "", used);

                        byte SecurePayForPATC = (byte)eftconf.UseSecurePayForPATC;
                        info = SecurePayForPATC == 0 ? "Disabled" : "Enabled";
						used = SecurePayForPATC != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - Configuration", "Use SecurePay for PATC", info, "", used);
					}
					else
					{
						// This branch runs when EFT is off but smart-card is on, and it reports
						// only the EFT half as disabled.
						if(IsValidLicense)
							dgvConfig.Rows.Add("EFT", "Status", DisabledOnLicense, "", NotUsed);
					}

					if(InterfaceEftSmartCardState == 1)
					{
						used = szSCProtocolGIFT != "Inactive" ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Gift card)", "SmartCard Gift Protocol", szSCProtocolGIFT, "", used);
						
						used = szSCProtocolLOY != "Inactive" ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Fidelity)", "SmartCard Loyalty Protocol", szSCProtocolLOY, "", used);

						// The flag variables now take smart-card bits. Gift confirmation is bit 4
						// of SmartCardOptions2 and gift balance is bit 64 of SmartCardOptions.
						// Loyalty confirmation is bit 8 of SmartCardOptions2 and loyalty balance
						// is bit 32 of SmartCardOptions.
						flags2 = eftconf.SmartCardOptions	& 4;
						flags3 = eftconf.SmartCardOptions	& 2;
						flags7 = eftconf.SmartCardOptions	& 32;
						flags8 = eftconf.SmartCardOptions	& 64;

						flags5 = eftconf.SmartCardOptions2	& 4;
						flags6 = eftconf.SmartCardOptions2	& 8;

						info = flags5 == 0 ? "Disabled" : "Enabled";
						used = flags5 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Gift card)", "Transaction Confirmation on Screen", info, "", used);

						info = flags8 == 0 ? "Disabled" : "Enabled";
						used = flags8 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Gift card)", "Show Balance At Payment", info, "", used);
						
						info = flags2 == 0 ? "Disabled" : "Enabled";
						used = flags2 != 0 ? Used : NotUsed;
						// The fidelity-card prompt after payment comes from bit 4 of
						// SmartCardOptions.
						dgvConfig.Rows.Add("EFT - SmartCard (Fidelity)", "Ask For Fidelity Card After Payment (workstation)", info, "", used);

						info = flags6 == 0 ? "Disabled" : "Enabled";
						used = flags6 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Fidelity)", "Transaction Confirmation on Screen", info, "", used);

						info = flags7 == 0 ? "Disabled" : "Enabled";
						used = flags7 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("EFT - SmartCard (Fidelity)", "Show Balance At Payment", info, "", used);
					}
					else
					{
						// This branch runs when EFT is on but smart-card is off, and it adds one
						// status row for the smart-card half.
						if(IsValidLicense)
							dgvConfig.Rows.Add("EFT - SmartCard", "Status", DisabledOnLicense, "", NotUsed);
					}
		
					fs.Dispose();
				}
			}
			else
			{
				if (IsValidLicense)
					dgvConfig.Rows.Add("EFT", "Status", DisabledOnLicense, "", NotUsed);
			}
		}

		/// <summary>
		/// Lists the bar interface settings. Two option rows are added inside the loop, once per
		/// record. The protocol row is added once after it, using the name left by the last record,
		/// so a one-record file gives three rows.
		/// </summary>
		private void ReadBarInterfaceConf()
		{
			if (InterfaceBarState == 1)
			{
				string szPath = DEFAULT_PATH + "file43.dat";

				byte[] buffer = new byte[Structs.BARINTERFACECONF_STRUCT_SIZE];

				// The name stays Inactive for an empty file. A code above 40 keeps the name set by
				// an earlier record.
				string szBarProtocol = "Inactive";

				int options, options2;

				using (FileStream fs = new FileStream(szPath, FileMode.Open))
				{
					string used = "";
					
					while (fs.Read(buffer, 0, Structs.BARINTERFACECONF_STRUCT_SIZE) > 0)
					{
						Structs.BARINTERFACECONF barinterface = new Structs.BARINTERFACECONF();

						barinterface.ProtocolVolumetrique					= buffer[99];
						barinterface.ProtocolBar							= buffer[100];
						barinterface.LinkedItems							= buffer[107];

						// Any nonzero LinkedItems byte counts as enabled.
						options												= barinterface.LinkedItems;

						string info = options != 0 ? "Enabled" : "Disabled";
						used = options != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("Bar Interface", "Direct Link to Menu Item", info, "", used);

						barinterface.Flags2									= buffer[109];
						// Only bit 2 of the flags byte at offset 109 drives Automatic Format.
						options2											= barinterface.Flags2 & 2;

						info = options2 != 0 ? "Enabled" : "Disabled";
						used = options2 != 0 ? Used : NotUsed;
						dgvConfig.Rows.Add("Bar Interface", "Automatic Format", info, "", used);

						// Codes up to 32 come in Passive/Active pairs. From 33 to 40, each pair
						// maps to one VelMIX name, so 33 and 34 both show VelMIX-ID.
						switch (barinterface.ProtocolBar)
						{
							case 0: szBarProtocol = "Inactive";						break;
							case 1: szBarProtocol = "Auper (Passive)";				break;
							case 2: szBarProtocol = "Auper (Active)";				break;
							case 3: szBarProtocol = "Azbar (Passive)";				break;
							case 4: szBarProtocol = "Generic 7 (Passive)";			break;
							case 5: szBarProtocol = "Generic 7 (Active)";			break;
							case 6: szBarProtocol = "Berg Infinity (Passive)";		break;
							case 7: szBarProtocol = "Berg Infinity (Active)";		break;
							case 8: szBarProtocol = "Generic 15 (Passive)";			break;
							case 9: szBarProtocol = "Generic 15 (Active)";			break;
							case 10: szBarProtocol = "Spirit Brand-ID (Passive)";	break;
							case 11: szBarProtocol = "Spirit Brand-ID (Active)";	break;
							case 12: szBarProtocol = "Azbar (Active)";				break;
							case 13: szBarProtocol = "BVL-AMD (Passive)";			break;
							case 14: szBarProtocol = "BVL-AMD (Active)";			break;
							case 15: szBarProtocol = "USC POP-12 (Passive)";		break;
							case 16: szBarProtocol = "USC POP-12 (Active)";			break;
							case 17: szBarProtocol = "TC-7400 (Passive)";			break;
							case 18: szBarProtocol = "TC-7400 (Active)";			break;
							case 19: szBarProtocol = "Mix-EEZ (Passive)";			break;
							case 20: szBarProtocol = "Mix-EEZ (Active)";			break;
							case 21: szBarProtocol = "Berg Serie 700 (Passive)";	break;
							case 22: szBarProtocol = "Berg Serie 700 (Active)";		break;
							case 23: szBarProtocol = "Berg Infinity Basic (Passive)"; break;
							case 24: szBarProtocol = "Berg Infinity Basic (Active)"; break;
							case 25: szBarProtocol = "Auper Eclipse (Passive)";		break;
							case 26: szBarProtocol = "Auper Eclipse (Active)";		break;
							case 27: szBarProtocol = "Generic 15 V2 (Passive)";		break;
							case 28: szBarProtocol = "Generic 15 V2 (Active)";		break;
							case 29: szBarProtocol = "Generic 7 V2 (Passive)";		break;
							case 30: szBarProtocol = "Generic 7 V2 (Active)";		break;
							case 31: szBarProtocol = "Control Plus GL (Passive)";	break;
							case 32: szBarProtocol = "Control Plus GL (Active)";	break;
							case 33:
							case 34: szBarProtocol = "VelMIX-ID (Spouts system)"; break;
							case 35:
							case 36: szBarProtocol = "VelMIX-LM (Beer flow system)"; break;
							case 37:
							case 38: szBarProtocol = "VelMIX-LC (Beer valve system)"; break;
							case 39:
							case 40: szBarProtocol = "VelMIX-CK (Cocktail tower)"; break;
						}
					}
					// The used marker is Used unless the final name is Inactive.
					used = szBarProtocol != "Inactive" ? Used : NotUsed;
					dgvConfig.Rows.Add("Bar Interface", "Bar Interface Protocol", szBarProtocol, "", used);
					
					fs.Dispose();
				}
			}
			else
			{
				if(IsValidLicense)
					dgvConfig.Rows.Add("Bar Interface", "Status", DisabledOnLicense, "", NotUsed);
			}
		}

		/// <summary>
		/// Adds one dgvBaseItem row per base-item record, with no state or license check. Records
		/// with a blank description are skipped. Deleted records, with a status above 1, are
		/// skipped when checkIgnoreDeletedItems is checked; otherwise they are shown with a
		/// LightCoral background unless checkNoColor is checked.
		/// </summary>
		private void ReadBaseItem()
		{
			string szPath = DEFAULT_PATH + "file1802.dat";

			byte[] buffer = new byte[Structs.BASEITEM_STRUCT_SIZE];

			// Each switch below has a default case, so these strings are reassigned for every
			// record and no value carries over from one item to the next.
			string TypeDescription = "";
			string Type = "";
			string Status = "";

			// The display number starts at 1 and advances only for rows actually added, so skipped
			// records leave no gaps. For example, if the first record is blank, the second record
			// is numbered 1.
			int index = 1;
			using (FileStream fs = new FileStream(szPath, FileMode.Open))
			{
				while (fs.Read(buffer, 0, Structs.BASEITEM_STRUCT_SIZE) > 0)
				{
					Structs.BASEITEM item = new Structs.BASEITEM();

					item.Description					= VeloceBuffer.ReadString(buffer, 0, 34);

					// Whitespace-only descriptions also count as empty slots; this test runs
					// before anything else is decoded.
					if (string.IsNullOrWhiteSpace(item.Description))
						continue;

					item.Status							= buffer[244];

					// Status 0 means not used, 1 means used, and anything higher means deleted,
					// matching the Status switch below.
					if(item.Status > 1)
					{
						if(checkIgnoreDeletedItems.Checked)
							continue;
					}

					item.SecondDescription				= VeloceBuffer.ReadString(buffer, 35, 69);
		
					// The division is stored zero-based and shown one-based: a byte of 0 displays
					// as division 1, and 4 as 5.
					item.Division						= buffer[134] + 1;
					
					item.NbMeal							= buffer[138];
					item.Service						= buffer[139];
					item.Available						= buffer[154] == 1;
					// These two are inverted: a zero byte means the item appears on the invoice or
					// the report.
					item.OnInvoice						= buffer[184] == 0;
					item.OnReport						= buffer[185] == 0;

					// Any nonzero byte sets Mix N Match, while OnReadings just below needs exactly
					// 1.
					item.MixNMatch						= buffer[186] > 0;

					item.OnReadings						= buffer[187] == 1;
					item.Countdown						= buffer[188];
					item.LargeMode						= buffer[190] == 1;
					item.PromptQty						= buffer[191] == 1;
					item.OrderStatus					= buffer[192];
					item.Type							= buffer[193];

					item.Counters						= buffer[197] > 0;

					// Four separate bytes are combined here; any one equal to 1 is enough.
					item.RemarkByQty					= buffer[225] == 1 || buffer[226] == 1 || buffer[227] == 1 || buffer[228] == 1;

					item.BeatTheClock					= buffer[229] == 1;
					// Bit flags from offset 196. For example, a value of 41 (32 + 8 + 1) sets
					// RedMode and InventoryLinked, and makes Round false because bit 8 is set.
					int Flags							= buffer[196];

					item.RedMode						= (Flags & 1) != 0;
					item.DriverResume					= (Flags & 2) != 0;
					item.CostNotDiscountable			= (Flags & 4) != 0;
					// This test is inverted: Round is true when bit 8 is clear.
					item.Round							= (Flags & 8) == 0;
					item.PrintFulLSize					= (Flags & 16) != 0;
					item.InventoryLinked				= (Flags & 32) != 0;
					item.ItemPackage					= (Flags & 64) != 0;

					item.Timer							= buffer[724] > 0;

					item.HoldFireItem					= buffer[726] > 0;

					// iMask is reused for two flag bytes: offset 582 supplies only
					// ForcePrintoutEvenIfRemark, and offset 723 supplies the next five flags.
					int iMask                           = buffer[582];
					item.ForcePrintoutEvenIfRemark = (iMask & 2) != 0;

                    iMask                               = buffer[723]; 
					item.OrderBarLive = (iMask & 2) != 0;
                    item.KDSFollow = (iMask & 4) != 0;
                    item.Cellier = (iMask & 8) != 0;
                    item.ItemCouponCloud = (iMask & 32) != 0;
                    item.ForceRegularPrintoutEvenIfRemark = (iMask & 64) != 0;

                    switch (item.OrderStatus)
					{
						case 0: TypeDescription = "Appetizer";		break;
						case 1: TypeDescription = "Main Course";	break;
						case 2: TypeDescription = "Dessert";		break;
						default: TypeDescription = "";			break;
					}

					// Codes 30 to 254 fall to the default and show an empty type; 255 is the only
					// explicit code above 29.
					switch (item.Type)
					{
						case 0: Type = "Regular"; break;
						case 1: Type = "Shift Item"; break;
						case 2: Type = "Modifier"; break;
						case 3: Type = "2 For 1 Coupon"; break;
						case 4: Type = "Customer Counter"; break;
						case 5: Type = "Misc. Item"; break;
						case 6: Type = "Scale"; break;
						case 7: Type = "Included Item"; break;
						case 8: Type = "None"; break;
						case 9: Type = "Remark"; break;
						case 10: Type = "Tare"; break;
						case 11: Type = "Message"; break;
						case 12: Type = "Perpetual"; break;
						case 13: Type = "Admission"; break;
						case 14: Type = "Discount Item"; break;
						case 15: Type = "Discount"; break;
						case 16: Type = "Misc. Message"; break;
						case 17: Type = "Remark By Quantity"; break;
						case 18: Type = "2 For 1 Item"; break;
						case 19: Type = "Negative Misc."; break;
						case 20: Type = "Perpetual Remark"; break;
						case 21: Type = "Linked To Client"; break;
						case 22: Type = "Hotel Revenue Center"; break;
						case 23: Type = "Paid-In"; break;
						case 24: Type = "By Volume"; break;
						case 25: Type = "Negative Paid-In"; break;
						case 26: Type = "Quantity Discount"; break;
						case 27: Type = "Message Item"; break;
						case 28: Type = "Misc. Message Item"; break;
						case 29: Type = "Negative Scale"; break;
						case 255: Type = "Not-Set"; break;
						default: Type = ""; break;
					}

					switch (item.Status)
					{
						case 0: Status = "Item Not Used"; break;
						case 1: Status = "Item Used"; break;
						default: Status = "Deleted"; break;
					}
					// These two are decoded after the display strings but before Rows.Add, which
					// needs both.
					item.GroupCompilation = buffer[136] > 0;

					// The item is taxable if any of the four bytes 149 to 152 is exactly 1.
					item.Taxable	 = buffer[149] == 1 || buffer[150] == 1 || buffer[151] == 1 || buffer[152] == 1;

					// Rows.Add fills cells in the grid's column order, so this argument order must
					// match the columns. It returns the new row's index, which is used below to
					// color the row.
					int n = dgvBaseItem.Rows.Add(	index, item.Description, item.SecondDescription, Type, item.Division, item.NbMeal, item.Service,
													item.Available, item.OnInvoice, item.OnReport, item.OnReadings, item.MixNMatch, item.Countdown,
													item.LargeMode, item.PromptQty, TypeDescription, item.Counters, item.RemarkByQty, item.BeatTheClock,
													Status, item.RedMode, item.DriverResume, item.Round, item.PrintFulLSize,
													item.InventoryLinked, item.ItemPackage, item.Timer, item.HoldFireItem,
                                                    item.OrderBarLive, item.KDSFollow, item.Cellier, item.ItemCouponCloud,
                                                    item.ForceRegularPrintoutEvenIfRemark,
                                                    item.ForcePrintoutEvenIfRemark, item.GroupCompilation, item.Taxable );

					// Deleted items only reach this point when checkIgnoreDeletedItems is
					// unchecked, since otherwise they were skipped above.
					if (item.Status > 1)
					{
						if(!checkNoColor.Checked)
							dgvBaseItem.Rows[n].DefaultCellStyle.BackColor = Color.LightCoral;
					}

					index++;
				}
			}
		}
	
		/// <summary>
		/// Adds the accounting interface rows: the protocol, its path when active, and the
		/// inventory-purchase transfer details. Each value comes from the last record read.
		/// ReadCompteComptable calls this after finding accounts, and the state check is repeated
		/// here.
		/// </summary>
		private void ReadCompteComptableConf()
		{
			if (InterfaceComptableState == 1)
			{
				string szPath = DEFAULT_PATH + "file39.dat";

				byte[] buffer = new byte[Structs.COMPTECOMPTABLECONF_STRUCT_SIZE];

				// The protocol name stays Inactive for an empty file. Code 6 also maps to
				// Inactive, and codes above 9 keep the name from an earlier record.
				string szProtocol = "Inactive";
				// This stays empty unless the transfer protocol byte is 0 or 1. It is shown only
				// when the transfer option is exactly 1.
				string szTransferProtocol = "";

				int options = 0;

				string szPath1 = "";
				string szPath2 = "";

				string lbl = "";
				string used = "";

				using (FileStream fs = new FileStream(szPath, FileMode.Open))
				{
					while (fs.Read(buffer, 0, Structs.COMPTECOMPTABLECONF_STRUCT_SIZE) > 0)
					{
						Structs.COMPTECOMPTABLE compte = new Structs.COMPTECOMPTABLE();

						compte.Protocol								= buffer[0];
						compte.TransferPurchase						= buffer[101];
						compte.TransferPurchaseProtocol				= buffer[455];

						// Both paths are text fields read at fixed positions in the same record.
						compte.TransferPurchasePath					= VeloceBuffer.ReadString(buffer, 355, 454);
						compte.Path									= VeloceBuffer.ReadString(buffer, 1, 100);

						options										= compte.TransferPurchase;

						szPath1										= compte.TransferPurchasePath;
						szPath2										= compte.Path;

						switch(compte.Protocol)
						{
							case 0: szProtocol = "Fortune 1000";	break;
							case 1: szProtocol = "Accpac 6.0";		break;
							case 2: szProtocol = "Accpac 6.1";		break;
							case 3: szProtocol = "Simple Comptable"; break;
							case 4: szProtocol = "System TRT";		break;
							case 5: szProtocol = "TEXT";			break;
							case 6: szProtocol = "Inactive";		break;
							case 7: szProtocol = "Acomba";			break;
							case 8: szProtocol = "Quickbooks";		break;
							case 9: szProtocol = "Avantage";		break;
						}

						switch(compte.TransferPurchaseProtocol)
						{
							case 0: szTransferProtocol = "Fortune 1000";	break;
							case 1: szTransferProtocol = "Avantage";		break;
						}
					}

					lbl = szProtocol != "Inactive" ? "Disabled" : "Enabled";
					used = szProtocol != "Inactive" ? Used : NotUsed;

					dgvConfig.Rows.Add("Accounting Interface", "Protocol", szProtocol, "", used);

					// The path row appears only for an active protocol and reuses that protocol's
					// used marker.
					if (szProtocol != "Inactive")
					{
						dgvConfig.Rows.Add("Accounting Interface", "Path", szPath2, "", used);
					}

					// The label reads Enabled only for a byte of exactly 1, and the detail rows
					// below also need exactly 1. The used marker follows any nonzero byte.
					lbl = options != 1 ? "Disabled" : "Enabled";
					used = options != 0 ? Used : NotUsed;

					dgvConfig.Rows.Add("Accounting Interface", "Transfer Inventory Purchase", lbl, "", used);

					if (options == 1)
					{
						dgvConfig.Rows.Add("Accounting Interface", "Transfer Inventory Purchase Protocol", szTransferProtocol, "", used);

						// An empty path shows as Path Not Configured instead of a blank cell.
						if(szPath1 != "")
						{
							dgvConfig.Rows.Add("Accounting Interface", "Transfer Inventory Purchase Path", szPath1, "", used);
						}
						else
						{
							dgvConfig.Rows.Add("Accounting Interface", "Transfer Inventory Purchase Path", "Path Not Configured", "", used);
						}
					}

					fs.Dispose();
				}
			}
			else
			{
				if(IsValidLicense)
					dgvConfig.Rows.Add("Accounting Interface", "Status", DisabledOnLicense, "", NotUsed);
			}
		}

		/// <summary>
		/// Counts accounting accounts by their non-empty descriptions. It then either shows the
		/// count and chains into ReadCompteComptableConf, or reports the interface as disabled. The
		/// conf rows therefore come after the count row, and only when at least one account exists.
		/// </summary>
		private void ReadCompteComptable()
		{
			if (InterfaceComptableState == 1)
			{
				string szPath = DEFAULT_PATH + "file40.dat";

				byte[] buffer = new byte[Structs.COMPTECOMPTABLE_STRUCT_SIZE];

				int count = 0;
				using (FileStream fs = new FileStream(szPath, FileMode.Open))
				{
					while (fs.Read(buffer, 0, Structs.COMPTECOMPTABLE_STRUCT_SIZE) > 0)
					{
						Structs.COMPTECOMPTABLE compte = new Structs.COMPTECOMPTABLE();

						compte.Description = VeloceBuffer.ReadString(buffer, 0, 25);

						// Records whose description reads as empty are free slots and are not
						// counted.
						if (!string.IsNullOrEmpty(compte.Description)) count++;
					}

					string status = count < 1 ? "Disabled" : "Enabled";
					string used = count > 0 ? Used : NotUsed;

					if (count > 0)
					{
						// The value column gets the count and the fourth column gets a fixed 9999,
						// where most rows put an empty string. The conf reader then opens its own
						// file while this stream is still open.
						dgvConfig.Rows.Add("Accounting Interface", "Accounting Account (GL)", count, 9999, used);

						ReadCompteComptableConf();
					}
					else
					{
						// Count is 0 here, so the status is always Disabled and the row is marked
						// NotUsed.
						dgvConfig.Rows.Add("Accounting Interface", "Status", status, "", used);
					}

					fs.Dispose();
				}
			}
			else
			{
				if(IsValidLicense)
					dgvConfig.Rows.Add("Accounting Interface", "Status", DisabledOnLicense, "", NotUsed);
			}
		}

		/// <summary>
		/// Counts member categories with a non-empty description and adds one Client Account row
		/// with 40 in the fourth column. There is no state or license check and no catch, so a
		/// missing file throws to the caller.
		/// </summary>
		private void ReadCategorieMembre()
		{
			string szPath = DEFAULT_PATH + "file72.dat";

			byte[] buffer = new byte[Structs.CATEGORIEMEMBRE_STRUCT_SIZE];

			int count = 0;
			using (FileStream fs = new FileStream(szPath, FileMode.Open))
			{
				while (fs.Read(buffer, 0, Structs.CATEGORIEMEMBRE_STRUCT_SIZE) > 0)
				{
					Structs.CATEGORIEMEMBRE categorie = new Structs.CATEGORIEMEMBRE();

					categorie.Description = VeloceBuffer.ReadString(buffer, 0, 25);

					if (!string.IsNullOrEmpty(categorie.Description)) count ++;
				}

				string used = count > 0 ? Used : NotUsed;

				dgvConfig.Rows.Add("Client Account", "Categories", count, 40, used);
		
				fs.Dispose();
			}
		}

		/// <summary>
		/// Uses the same counting pattern for client accounts, keyed on the name field, with 100000
		/// in the fourth column.
		/// </summary>
		private void ReadMembre()
		{
			string szPath = DEFAULT_PATH + "file51.dat";

			byte[] buffer = new byte[Structs.MEMBRE_STRUCT_SIZE];

			int count = 0;
			using (FileStream fs = new FileStream(szPath, FileMode.Open))
			{
				while (fs.Read(buffer, 0, Structs.MEMBRE_STRUCT_SIZE) > 0)
				{
					Structs.MEMBRE membre= new Structs.MEMBRE();

					membre.Nom = VeloceBuffer.ReadString(buffer, 0, 40);

					if (!string.IsNullOrEmpty(membre.Nom)) count++;
				}
		
				string used = count > 0 ? Used : NotUsed;

				dgvConfig.Rows.Add("Client Account", "Client Account", count, 100000, used);

				fs.Dispose();
			}
		}

		/// <summary>
		/// Counts fingerprint records whose first text field is non-empty and reports them under
		/// Point Of Sales Control. The fourth column gets 800, the same figure as the employee row.
		/// </summary>
		private void ReadEmployeFinger()
		{
			string szPath = DEFAULT_PATH + "employesF.dat";

			byte[] buffer = new byte[Structs.EMPLOYEFINGER_STRUCT_SIZE];

			int count = 0;
			using (FileStream fs = new FileStream(szPath, FileMode.Open))
			{
				while (fs.Read(buffer, 0, Structs.EMPLOYEFINGER_STRUCT_SIZE) > 0)
				{
					Structs.EMPLOYEFINGER Finger = new Structs.EMPLOYEFINGER();

					Finger.Fingers = VeloceBuffer.ReadString(buffer, 0, 25);

					if (!string.IsNullOrEmpty(Finger.Fingers)) count++;
				}
		
				string used = count > 0 ? Used : NotUsed;

				dgvConfig.Rows.Add("Point Of Sales Control", "Employees using Fingerprint", count, 800, used);

				fs.Dispose();
			}
		}

		/// <summary>
		/// Counts employee records with a non-empty name, using the same layout and fourth-column
		/// figure as the fingerprint row.
		/// </summary>
		private void ReadEmploye()
		{
			string szPath = DEFAULT_PATH + "employes.dat";

			byte[] buffer = new byte[Structs.EMPLOYE_STRUCT_SIZE];

			int count = 0;
			using (FileStream fs = new FileStream(szPath, FileMode.Open))
			{
				while (fs.Read(buffer, 0, Structs.EMPLOYE_STRUCT_SIZE) > 0)
				{
					Structs.EMPLOYE employe = new Structs.EMPLOYE();

					employe.Nom = VeloceBuffer.ReadString(buffer, 0, 25);

					if (!string.IsNullOrEmpty(employe.Nom)) count++;
				}
		
				string used = count > 0 ? Used : NotUsed;

				dgvConfig.Rows.Add("Point Of Sales Control", "Employees", count, 800, used);

				fs.Dispose();
			}
		}
		
		/// <summary>
		/// Counts weather entries like the other counters, but wraps everything in a catch-all. A
		/// missing or unreadable file therefore adds no row instead of throwing. This row leaves
		/// the fourth column empty.
		/// </summary>
		private void ReadMeteo()
		{
			try
			{
				string szPath = DEFAULT_PATH + "file834.dat";

				byte[] buffer = new byte[Structs.METEO_STRUCT_SIZE];

				int count = 0;
				using (FileStream fs = new FileStream(szPath, FileMode.Open))
				{
					while (fs.Read(buffer, 0, Structs.METEO_STRUCT_SIZE) > 0)
					{
						Structs.METEO meteo = new Structs.METEO();
						meteo.Meteo = VeloceBuffer.ReadString(buffer, 0, 10);
						if (!string.IsNullOrEmpty(meteo.Meteo)) count++;
					}

					string used = count > 0 ? Used : NotUsed;

					dgvConfig.Rows.Add("Point Of Sales Control", "Meteo", count, "", used);

					fs.Dispose();
				}
			}
			catch { }
		}
    }
}
