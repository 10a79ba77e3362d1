/*
 * Edits single values in one module's data file of the sample folder, clicks that module's button
 * to read it again, and checks the rows the edit should change. Rewrite is given the file name, a
 * length and pairs of an offset and the value to put there, and Add chains further records of the
 * same form after it.
 */
using System.Linq;
using Xunit;

namespace FendeZo.Tests
{
    /// <summary>Rules of the readers where a slip shows a wrong value, each module's file rewritten and read again by its button.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Its own license number, so LicenseDb entries of the other test classes never meet it.
        /// </summary>
        const int License = 910004;

        [Fact]
        public void Delivery_InvoiceCopy_OneIsDisabledTwoIsTwoCopiesOthersCountFromOne()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // Each case gives the stored byte, the shown value and the usage: 0 shows 1 Copies
                // yet Not Used, 1 is Disabled yet Used, 2 shows 2 Copies, 3 shows 4 Copies.
                foreach (var (copy, shown, usage) in new[] { (0, "1 Copies", "Not Used"), (1, "Disabled", "Used"), (2, "2 Copies", "Used"), (3, "4 Copies", "Used") })
                {
                    folder.Rewrite("livrn.dat", 341, (4, copy));
                    window.Click("btnReadDelivery");
                    // The maximum stays 99 in every case.
                    Assert.Equal(new[] { "Delivery", "Invoice Copy", shown, "99", usage }, window.Row("Delivery", "Invoice Copy"));
                }
            }
        }

        [Fact]
        public void Eft_ProtocolAndPinpadNames_UnknownProtocolIsOld_SmartCardOutsideTheLicense()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // Protocol 17 has no name of its own and shows Old Protocol; protocol 0 is
                // Inactive, with pinpad 0 shown as None.
                foreach (var (protocol, pinpad, protocolName, pinpadName) in new[]
                {
                    (0, 0, "Inactive", "None"), (17, 15, "Old Protocol", "P400 PosPad"), (24, 1, "PayFacto USA", "VX810"),
                })
                {
                    folder.Rewrite("file65.dat", 2362, (0, protocol), (48, pinpad));
                    window.Click("btnReadEft");
                    Assert.Equal(protocolName, window.Row("EFT - Configuration", "EFT Protocol")[2]);
                    // Only the inactive protocol counts as Not Used.
                    Assert.Equal(protocol == 0 ? "Not Used" : "Used", window.Row("EFT - Configuration", "EFT Protocol")[4]);
                    Assert.Equal(pinpadName, window.Row("EFT - Configuration", "Pinpad Model")[2]);
                    // SmartCard stays Disabled On License whatever the protocol, since it lies
                    // outside this license.
                    Assert.Equal("Disabled On License", window.Row("EFT - SmartCard", "Status")[2]);
                }
            }
        }

        [Fact]
        public void Workstations_PaxCounts_ByDescriptionTypeAndPaymentLimitation()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // Eight workstation records: offset 550 holds the description, 549 the type and
                // 477 the payment limitation, mixing types 6, 7 and 0, PAX in any letter case or
                // absent, and limitations 32, 64 and 96.
                folder.Rewrite("file12.dat", 9435, (550, "PAX Porte"), (549, 6), (477, 32))
                    .Add("file12.dat", 9435, (550, "A920 Bar"), (549, 7))
                    .Add("file12.dat", 9435, (550, "pax terrasse"), (549, 6), (477, 64))
                    .Add("file12.dat", 9435, (550, "Pax Salle"), (549, 6))
                    .Add("file12.dat", 9435, (550, "Pax Bureau"), (549, 0))
                    .Add("file12.dat", 9435, (549, 6))
                    .Add("file12.dat", 9435, (550, "Bar"), (549, 7))
                    .Add("file12.dat", 9435, (550, "Caisse"), (549, 6), (477, 96));
                window.Click("btnReadCaisse");

                // Expected door 2, table 1, full 2 and total 5; here door, table and full add up
                // to the total.
                Assert.Equal(new[] { "2", "1", "2", "5" }, new[]
                {
                    "Number of PAX Limited Pay At The Door", "Number of PAX Limited Pay At The Table",
                    "Number of PAX Full Workstation Terminal", "Number of PAX Terminal",
                }.Select(name => window.Row("*PAX Terminal", name)[2]));
                // The sixth record is written with no description and shows the fallback name
                // ending in an asterisk.
                Assert.Equal("Workstation#6*", window.Row("Workstation #6", "Description")[2]);
                // Type 7 on the second record reads as Modern App Bar Console.
                Assert.Equal("Modern App Bar Console", window.Row("Workstation #2", "Workstation Type")[2]);
            }
        }

        [Fact]
        public void Corporate_SendDataHasItsOwnByte()
        {
            // The license carries this one module, so the Corporate rows load.
            LicenseDb.Set(License, "InterfaceCorporateHoState");
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = new Window())
            {
                window.Read(folder.Path);
                // The two cases swap which byte is set, so each row must follow its own byte: 2401
                // for PLU duplication, 2635 for Send Data.
                foreach (var (duplicatePlu, sendData) in new[] { (1, 0), (0, 1) })
                {
                    folder.Rewrite("file156.dat", 12402, (2401, duplicatePlu), (2635, sendData));
                    window.Click("btnReadCorporate");
                    Assert.Equal(duplicatePlu == 1 ? "Enabled" : "Disabled", window.Row("Corporate", "Verify PLU duplication into programming")[2]);
                    Assert.Equal(sendData == 1 ? "Enabled" : "Disabled", window.Row("Corporate", "Send Data")[2]);
                }
            }
        }
    }
}
