/*
 * Drives the main form through its module buttons, the base-item view, the used-only filter and
 * CSV export, each test opening a window on a freshly built sample Veloce folder. The window
 * helper clicks controls by name and hands a grid back as rows of cell text, whose five settings
 * columns are Module, Configuration, Value, Max and Usage, as the exported header shows. A module
 * button leaves only that module's rows in the grid, so each assertion after a click sees that
 * module alone, and a reload brings back the row count taken before any button was clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FendeZo.Tests
{
    public class ModuleTests
    {
        /// <summary>
        /// Differs from the numbers of the other test classes, so LicenseDb entries, which are
        /// static and shared, set for one class never meet another class's reads even when xUnit
        /// runs classes in parallel.
        /// </summary>
        const int License = 910003;

        [Fact]
        public void ModuleButtons_EachShowOnlyItsModule_ReloadAllConfigShowsThemAllAgain()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // Row count of the full load, the figure the reload at the end must return to.
                int all = window.Rows().Count;

                window.Click("btnReadDelivery");
                Assert.Contains(new[] { "Delivery", "Mode", "Dispatch", "", "Used" }, window.Rows());
                // Every remaining row's module starts with Delivery, so no other module's row
                // survives the button.
                Assert.All(window.Rows(), r => Assert.StartsWith("Delivery", r[0]));

                window.Click("btnReadPointOfSalesControl");
                Assert.Contains(window.Rows(), r => r[1] == "Popups" && r[2] == "3");
                Assert.Contains(window.Rows(), r => r[0] == "Workstation #1");
                // The Point Of Sales Control view also carries the numbered workstation sections
                // and the *PAX Terminal summary, and nothing else.
                Assert.All(window.Rows(), r => Assert.Matches("^(Point Of Sales Control|Workstation #\\d|\\*PAX Terminal)$", r[0]));

                window.Click("btnReadWebConnect");
                // Distinct keeps the order of first appearance, so this also fixes the order of
                // the four WebConnect sections.
                Assert.Equal(new[] { "WebConnect", "WebConnect External Order (Web)", "WebConnect Planner", "WebConnect Tables" },
                    window.Rows().Select(r => r[0]).Distinct());

                window.Click("btnHotelInterface");
                // The sample license leaves Hotel Interface off, so its section shrinks to a
                // single status row.
                Assert.Equal(new[] { new[] { "Hotel Interface", "Status", "Disabled On License", "", "Not Used" } }, window.Rows());

                window.Click("btnReadCorporate");
                Assert.Equal(new[] { "Corporate Branch (Local)", "Corporate HeadOffice" }, window.Rows().Select(r => r[0]));

                window.Click("btnReloadAllConfig");
                // Reloading undoes the last module filter and restores the full row count.
                Assert.Equal(all, window.Rows().Count);
            }
        }

        [Fact]
        public void BaseItems_ListsTheItemsWithDeletedOnesColoredOrLeftOut()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // Fetched before the click so the visibility and color checks below refer to this
                // same grid.
                DataGridView items = window.Find<DataGridView>("dgvBaseItem");

                window.Click("btnReadBaseItem");
                Assert.True(items.Visible);
                Assert.False(window.Find<DataGridView>("dgvConfig").Visible);
                Assert.Equal(new[] { "Poutine", "Burger", "Frites" }, window.Rows("dgvBaseItem").Select(r => r[1]));
                // Column 19 holds the item status; the second sample item is the deleted one.
                Assert.Equal(new[] { "Item Used", "Deleted", "Item Not Used" }, window.Rows("dgvBaseItem").Select(r => r[19]));
                // Deleted rows are tinted LightCoral, while kept rows leave BackColor unset, which
                // Color reports as IsEmpty.
                Assert.Equal(Color.LightCoral, items.Rows[1].DefaultCellStyle.BackColor);
                Assert.True(items.Rows[0].DefaultCellStyle.BackColor.IsEmpty);
                // In this view the summary counts items rather than configs.
                Assert.Equal("Configuration Summary - 3 item(s)", window.Find<Label>("lblConfigurationSummary").Text);

                window.Find<CheckBox>("checkNoColor").Checked = true;
                window.Click("btnReadBaseItem");
                Assert.Equal("Burger", window.Rows("dgvBaseItem")[1][1]);
                // checkNoColor keeps the deleted Burger in the list but drops its tint.
                Assert.True(items.Rows[1].DefaultCellStyle.BackColor.IsEmpty);

                window.Find<CheckBox>("checkIgnoreDeletedItems").Checked = true;
                window.Click("btnReadBaseItem");
                // checkNoColor is still checked; ignoring deleted items removes the row itself.
                Assert.Equal(new[] { "Poutine", "Frites" }, window.Rows("dgvBaseItem").Select(r => r[1]));
            }
        }

        [Fact]
        public void UsedOnly_HidesTheSettingsThatAreNotUsed()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                int all = window.Rows().Count;
                CheckBox usedOnly = window.Find<CheckBox>("checkUsedOnly");

                // The filter takes effect as soon as the box is checked, with no button click.
                usedOnly.Checked = true;
                // At least one row is dropped and at least one kept, so the filter removes a
                // strict subset.
                Assert.InRange(window.Rows().Count, 1, all - 1);
                Assert.All(window.Rows(), r => Assert.Equal("Used", r[4]));

                // The filter stays on across a module button.
                window.Click("btnReadDelivery");
                Assert.Contains(window.Rows(), r => r[1] == "Mode");
                // Use Zone is an unused Delivery setting in the sample, hidden while the filter is
                // on.
                Assert.DoesNotContain(window.Rows(), r => r[1] == "Use Zone");

                usedOnly.Checked = false;
                Assert.Contains(window.Rows(), r => r[1] == "Use Zone");
            }
        }

        [Fact]
        public void ExportCsv_WritesTheMerchantTheLicenseAndTheVisibleGrid()
        {
            // The exported files are searched for in work.Path, the folder this helper provides
            // for the test.
            using (WorkingDirectory work = new WorkingDirectory())
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                window.Click("btnHotelInterface");
                // Opening the CSV is the Windows shell's job: under Mono, Process.Start of a data file throws.
                Exception opening = Record.Exception(() => window.Click("btnExport"));
                Assert.True(opening == null || opening is Win32Exception, opening?.ToString());
                // A written export reports one Success dialog, even when opening the file
                // afterwards fails.
                Assert.Equal(new[] { "Success" }, window.Dialogs);

                // The file name is the merchant name, the export kind and a varying suffix matched
                // by the wildcard.
                string csv = Directory.GetFiles(work.Path, "Chez Lanvalia-ConfigExport-*.csv").Single();
                // Merchant, license and a blank line precede the header, and every line of the
                // table ends with a comma after its last column.
                Assert.Equal(new[]
                {
                    "Merchant: Chez Lanvalia",
                    "License: " + License,
                    "",
                    "Module,Configuration,Value,Max,Usage,",
                    "Hotel Interface,Status,Disabled On License,,Not Used,",
                }, File.ReadAllLines(csv));

                window.Click("btnReadBaseItem");
                opening = Record.Exception(() => window.Click("btnExport"));
                Assert.True(opening == null || opening is Win32Exception, opening?.ToString());
                string[] items = File.ReadAllLines(Directory.GetFiles(work.Path, "Chez Lanvalia-BaseItemsExport-*.csv").Single());
                // Base items get their own file name and header, which starts with the item number
                // column.
                Assert.StartsWith("#,Description,Second Description,", items[3]);
                Assert.StartsWith("1,Poutine,", items[4]);
                // Seven lines: the three-line preamble, the header and the three sample items, the
                // deleted one included because this window never checked checkIgnoreDeletedItems.
                Assert.Equal(7, items.Length);
            }
            // With a slash in the merchant name the export cannot write its file, and it must
            // report one Error dialog instead of throwing.
            using (VeloceFolder folder = new VeloceFolder("Bar 5/5", "1 Rue du Port", License))
            using (Window window = Window.Reading(folder, License))
            {
                Assert.Null(Record.Exception(() => window.Click("btnExport")));
                Assert.Equal(new[] { "Error" }, window.Dialogs);
            }
        }
    }
}
