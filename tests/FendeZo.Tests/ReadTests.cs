/*
 * Checks how the form loads a Veloce folder or a cloud-backup zip: its start state, the merchant
 * identity, every section of the settings grid, the license lookup and its bypass, refused paths,
 * the Browse dialogs and unzipping. Each test builds a sample folder, reads it through the window
 * helper and compares rows by module and setting name, with dialogs recorded rather than shown.
 * LicenseDb entries are set or removed before a read because the modules listed depend on what the
 * lookup returns for the folder's license.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FendeZo.Tests
{
    public class ReadTests
    {
        /// <summary>
        /// License is set to the sample modules in LicenseDb where a test needs it, UnknownLicense
        /// is removed so its lookup fails, and OtherLicense belongs to the second merchant the
        /// backup test starts from.
        /// </summary>
        const int License = 910001;
        const int UnknownLicense = 910002;
        const int OtherLicense = 910005;

        [Fact]
        public void Start_OpensTheWindowWithTheDefaultPathAndAnEmptyGrid()
        {
            using (Window window = new Window())
            {
                Assert.EndsWith(" v1.0.9", window.Form.Text);
                // The path the form fills in before any browse or read.
                Assert.Equal(@"C:\LanvaliaMevWeb\", window.Find<TextBox>("txtPath").Text);
                Assert.Empty(window.Rows());
                // Before any read the summary counts zero configs and the module buttons stay
                // disabled.
                Assert.Equal("Configuration Summary - 0 config(s)", window.Find<Label>("lblConfigurationSummary").Text);
                Assert.False(window.Find<GroupBox>("groupModules").Enabled);
            }
        }

        [Fact]
        public void Read_ShowsTheMerchantAndEverySectionWithItsLicensedModules()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = Window.Reading(folder, License))
            {
                // A registered license reads without any dialog.
                Assert.Empty(window.Dialogs);
                Assert.Equal("Chez Lanvalia", window.Find<TextBox>("txtIdentificationName").Text);
                // The address box joins the address lines with newlines; only the first line is
                // pinned here.
                Assert.StartsWith("12 Rue Principale\n", window.Find<RichTextBox>("txtIdentificationAddress").Text);
                Assert.Equal(License.ToString(), window.Find<TextBox>("txtLic").Text);
                // The module group is enabled once a read succeeds.
                Assert.True(window.Find<GroupBox>("groupModules").Enabled);

                // Popups at 3 of a maximum 60 is Used, while Taxes at 0 of 5 further down is Not
                // Used.
                Assert.Equal(new[] { "Point Of Sales Control", "Popups", "3", "60", "Used" }, window.Row("Point Of Sales Control", "Popups"));
                Assert.Equal("2", window.Row("Point Of Sales Control", "Employees")[2]);
                Assert.Equal("Enabled", window.Row("System Config - Services", "Use Services")[2]);
                // A disabled setting has no maximum and counts as Not Used.
                Assert.Equal(new[] { "System Config - Readings", "Common Reading Mode", "Disabled", "", "Not Used" }, window.Row("System Config - Readings", "Common Reading Mode"));
                Assert.Equal(new[] { "Point Of Sales Control", "Taxes", "0", "5", "Not Used" }, window.Row("Point Of Sales Control", "Taxes"));
                Assert.Equal("PAX A920 Terrasse", window.Row("Workstation #1", "Description")[2]);
                Assert.Equal("Comptoir", window.Row("Workstation #2", "Description")[2]);
                // The row is taken from the grid itself because the helper's rows hold text only,
                // not cell styles.
                DataGridViewRow description = window.Find<DataGridView>("dgvConfig").Rows.Cast<DataGridViewRow>()
                    .Single(r => (string)r.Cells[0].Value == "Workstation #1" && (string)r.Cells[1].Value == "Description");
                // The description row of Workstation #1, whose description holds PAX, is tinted
                // LightYellow.
                Assert.Equal(Color.LightYellow, description.DefaultCellStyle.BackColor);
                // The *PAX Terminal summary counts one table-limited PAX and one PAX in all for
                // the sample.
                Assert.Equal("1", window.Row("*PAX Terminal", "Number of PAX Limited Pay At The Table")[2]);
                Assert.Equal("1", window.Row("*PAX Terminal", "Number of PAX Terminal")[2]);
                Assert.Equal(new[] { "WebConnect", "Alerter", "Enabled", "", "Used" }, window.Row("WebConnect", "Alerter"));
                Assert.Equal("Dispatch", window.Row("Delivery", "Mode")[2]);
                Assert.Equal("Moneris Canada VelPAY", window.Row("EFT - Configuration", "EFT Protocol")[2]);
                // Modules left out of the license still get a Status row reading Disabled On
                // License.
                Assert.Equal(new[] { "Hotel Interface", "Status", "Disabled On License", "", "Not Used" }, window.Row("Hotel Interface", "Status"));
                Assert.Equal("Disabled On License", window.Row("WebConnect Planner", "Status")[2]);

                int rows = window.Rows().Count;
                // The summary's count equals the grid's row count.
                Assert.Equal($"Configuration Summary - {rows} config(s)", window.Find<Label>("lblConfigurationSummary").Text);
            }
        }

        [Fact]
        public void Read_UnknownLicenseWarnsAndShowsNoModule_NoLicenseManagerSkipsTheLookup_KeyIsReadBeforeIt()
        {
            // Ensures no entry exists, so the lookup fails for this folder.
            LicenseDb.Remove(UnknownLicense);
            using (VeloceFolder folder = VeloceFolder.Sample(UnknownLicense))
            {
                using (Window window = new Window())
                {
                    window.Read(folder.Path);

                    // The failed lookup shows one Invalid License Key dialog, yet the read goes
                    // on.
                    Assert.Equal(new[] { "Invalid License Key" }, window.Dialogs);
                    Assert.Contains(window.Rows(), r => r[0] == "Point Of Sales Control");
                    // With the lookup failed, licensed modules are absent altogether, not even
                    // listed as Disabled On License.
                    Assert.DoesNotContain(window.Rows(), r => r[0].StartsWith("Delivery") || r[0].StartsWith("EFT") || r[2] == "Disabled On License");
                }
                using (Window window = new Window())
                {
                    // checkNoLicenseManager skips the lookup: no dialog, and the base sections
                    // still load.
                    window.Find<CheckBox>("checkNoLicenseManager").Checked = true;
                    window.Read(folder.Path);

                    Assert.Empty(window.Dialogs);
                    Assert.Contains(window.Rows(), r => r[0] == "Point Of Sales Control");
                }
            }
            // Registers the sample modules, since the lookup now has to succeed.
            LicenseDb.Set(License, LicenseDb.SampleModules);
            using (VeloceFolder unnamed = VeloceFolder.Sample(License))
            using (Window window = new Window())
            {
                // Even without addid.dat no dialog appears and the licensed Delivery rows still
                // load.
                File.Delete(unnamed.Path + "addid.dat");
                window.Read(unnamed.Path);

                Assert.Empty(window.Dialogs);
                Assert.Equal("Dispatch", window.Row("Delivery", "Mode")[2]);
            }
        }

        [Fact]
        public void Read_RefusesAnEmptyPathAndAMissingFolder()
        {
            using (Window window = new Window())
            {
                // A folder path that does not exist gives Error and loads nothing.
                window.Read(Path.Combine(Path.GetTempPath(), "fendezo-missing") + Path.DirectorySeparatorChar);
                Assert.Equal(new[] { "Error" }, window.Dialogs);

                window.Dialogs.Clear();
                window.Read("");
                // An empty path gets its own dialog, recorded as lowercase error, distinct from
                // the missing-folder one.
                Assert.Equal("error", window.Dialogs.First());

                Assert.Empty(window.Rows());
                // Neither failure fills the grid or enables the modules.
                Assert.False(window.Find<GroupBox>("groupModules").Enabled);
            }
        }

        [Fact]
        public void Browse_FillsThePathFromTheFolderOrZipDialogAndReadsTheMerchant()
        {
            using (VeloceFolder folder = VeloceFolder.Sample(License))
            using (Window window = new Window())
            {
                // The answer callback drives the modal folder dialog that Browse opens.
                window.Click("btnBrowsePath", answer: dialog =>
                {
                    // Mono's folder tree: each node's Tag is its folder; open the way down to the merchant's folder from My Computer.
                    TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                    TreeNodeCollection nodes = tree.Nodes;
                    TreeNode node = null;
                    // Goes down one level per pass until the current node's Tag equals the folder
                    // without its trailing separator.
                    while (node == null || node.Tag as string != folder.Path.TrimEnd(Path.DirectorySeparatorChar))
                    {
                        // At each level takes the first node that is the Desktop or My Computer
                        // root or an ancestor of the folder; the slash appended to the prefix
                        // keeps a tag of /tmp/a from matching a folder /tmp/ab/.
                        TreeNode next = nodes.Cast<TreeNode>().First(n => n.Tag is string tag && (tag == "Desktop://" || tag == "MyComputer://" || folder.Path.StartsWith(tag.TrimEnd('/') + "/")));
                        // Expanding fills the child nodes that the next pass searches.
                        next.Expand();
                        node = next;
                        nodes = next.Nodes;
                    }
                    tree.SelectedNode = node;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });

                // The chosen path comes back with its trailing separator, and choosing it reads
                // the license and merchant at once.
                Assert.Equal(folder.Path, window.Find<TextBox>("txtPath").Text);
                Assert.Equal(License.ToString(), window.Find<TextBox>("txtLic").Text);
                Assert.Equal("Chez Lanvalia", window.Find<TextBox>("txtIdentificationName").Text);

                string zip = Path.Combine(Path.GetTempPath(), "fendezo-browse.zip");
                // An empty file is enough: the open dialog accepts only an existing file, and its
                // contents are never checked.
                File.WriteAllBytes(zip, new byte[0]);
                // In cloud-backup mode Browse opens a file dialog instead of the folder tree.
                window.Find<RadioButton>("radioCloudBackup").Checked = true;
                window.Click("btnBrowsePath", answer: dialog =>
                {
                    // The exact-type check skips controls derived from ComboBox; the plain empty
                    // one takes the file name.
                    dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = zip;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });

                // Deleted before the assertions so a failing assertion leaves no file behind.
                File.Delete(zip);
                Assert.Equal(zip, window.Find<TextBox>("txtPath").Text);
            }
        }

        [Fact]
        public void CloudBackup_UnzipsTheBackupAndLoadsItsConfiguration()
        {
            // The backup's license must resolve to the sample modules for the EFT and Hotel
            // Interface rows checked below.
            LicenseDb.Set(License, LicenseDb.SampleModules);
            using (WorkingDirectory work = new WorkingDirectory())
            {
                string zip = Path.Combine(work.Path, "backup.zip");
                using (VeloceFolder folder = VeloceFolder.Sample(License))
                    ZipFile.CreateFromDirectory(folder.Path, zip);

                using (VeloceFolder read = new VeloceFolder("Chez Autre", "3 Rue du Port", OtherLicense))
                using (Window window = Window.Reading(read, OtherLicense))
                {
                    // Kept to prove at the end that unzipping left the folder read before
                    // unchanged.
                    byte[] readLicense = File.ReadAllBytes(read.Path + "file106.dat");
                    window.Find<RadioButton>("radioCloudBackup").Checked = true;
                    // A zip that does not exist gives Error.
                    window.Find<TextBox>("txtPath").Text = Path.Combine(work.Path, "missing.zip");
                    window.Click("btnUnzipBackup");
                    Assert.Equal(new[] { "Error" }, window.Dialogs);

                    window.Dialogs.Clear();
                    window.Find<TextBox>("txtPath").Text = zip;
                    // The license box is switched to the backup's license before unzipping.
                    window.Find<TextBox>("txtLic").Text = License.ToString();
                    // The second argument is the condition the click waits for: the backup's
                    // Popups row appearing in the grid.
                    window.Click("btnUnzipBackup", () => window.Rows().Any(r => r[1] == "Popups" && r[2] == "3"));

                    Assert.Empty(window.Dialogs);
                    // The progress bar ends at 100 with the matching percentage label.
                    Assert.Equal(100, window.Find<ProgressBar>("progressUnzip").Value);
                    Assert.Equal("100%", window.Find<Label>("lblUnzipPercentage").Text);
                    Assert.Equal(new[] { "Point Of Sales Control", "Popups", "3", "60", "Used" }, window.Row("Point Of Sales Control", "Popups"));
                    Assert.Equal("Moneris Canada VelPAY", window.Row("EFT - Configuration", "EFT Protocol")[2]);
                    Assert.Equal("Disabled On License", window.Row("Hotel Interface", "Status")[2]);
                    // Byte-for-byte equal, so unzipping did not write over the earlier folder's
                    // file106.dat.
                    Assert.Equal(readLicense, File.ReadAllBytes(read.Path + "file106.dat"));
                }
            }
        }
    }
}
