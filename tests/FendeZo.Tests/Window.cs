using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FendeZo.Tests
{
    /// <summary>
    /// The real MainForm, shown and driven through its controls. Every message box it opens is closed,
    /// and its caption kept in Dialogs.
    /// </summary>
    sealed class Window : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Dialogs = new List<string>();

        public Window()
        {
            // Lets continuations the form posts back run on this thread whenever messages are
            // pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new MainForm();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>A window that has read the folder, its license covering Delivery, EFT and WebConnect's Alerter.</summary>
        public static Window Reading(VeloceFolder folder, int license)
        {
            LicenseDb.Set(license, LicenseDb.SampleModules);
            Window window = new Window();
            window.Read(folder.Path);
            return window;
        }

        /// <summary>
        /// Searches nested controls and throws unless exactly one control has the name.
        /// </summary>
        public T Find<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>
        /// Clicks a button, then pumps messages until the condition holds (30 s at most).
        /// The first dialog it opens is given to answer where there is one; every other one is closed.
        /// </summary>
        public void Click(string button, Func<bool> until = null, Action<Form> answer = null)
        {
            // A forms timer ticks only while messages are pumped, here or in a modal dialog's own
            // loop.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // The snapshot is needed because closing a dialog changes OpenForms while it is
                // being walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
                {
                    Action<Form> handle = answer ?? (f => f.Close());
                    // Only the first dialog goes to answer; every later one is just closed.
                    answer = null;
                    Dialogs.Add(dialog.Text);
                    handle(dialog);
                }
            };
            closer.Start();
            try
            {
                Find<Button>(button).PerformClick();
                Stopwatch watch = Stopwatch.StartNew();
                // With no condition this returns right after the click. After 30 s it stops
                // waiting without throwing, so the caller must check the outcome.
                while (until != null && !until() && watch.Elapsed < TimeSpan.FromSeconds(30))
                    Application.DoEvents();
            }
            finally
            {
                closer.Dispose();
            }
        }

        public void Read(string path)
        {
            Find<TextBox>("txtPath").Text = path;
            Click("btnRead");
        }

        /// <summary>The visible rows of a grid, each cell as text.</summary>
        public List<string[]> Rows(string grid = "dgvConfig") =>
            Find<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();

        /// <summary>
        /// Throws unless exactly one visible row matches on its first two cells.
        /// </summary>
        public string[] Row(string module, string name) => Rows().Single(r => r[0] == module && r[1] == name);

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }

    /// <summary>The merchants' license rows in the license database that the program looks licenses up in.</summary>
    static class LicenseDb
    {
        public static readonly string[] SampleModules = { "InterfaceDeliveryState", "InterfaceEftState", "InterfaceWebConnectAlerterState" };

        const string ConnectionString = "Server=config-db.example;Database=config_db;user=CONFIG_DB_USER;Pwd=CONFIG_DB_PASSWORD;";

        public static void Set(int license, params string[] licensedStates)
        {
            // Deleting first leaves exactly one row per license when a test is run again.
            Execute("DELETE FROM wp_xml_client_feed WHERE client_id = @license", license);
            // Builds one column and one literal 1 per state, e.g. Set(7, "A", "B") gives
            // (client_id, A, B) VALUES (@license, 1, 1).
            Execute("INSERT INTO wp_xml_client_feed (client_id" + string.Concat(licensedStates.Select(s => ", " + s)) + ") VALUES (@license"
                + string.Concat(licensedStates.Select(s => ", 1")) + ")", license);
        }

        public static void Remove(int license) => Execute("DELETE FROM wp_xml_client_feed WHERE client_id = @license", license);

        static void Execute(string sql, int license)
        {
            using (MySqlConnection con = new MySqlConnection(ConnectionString))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(sql, con);
                // The license is bound as text.
                cmd.Parameters.AddWithValue("@license", license.ToString());
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>A new temporary folder made the working directory until disposed, then deleted.</summary>
    sealed class WorkingDirectory : IDisposable
    {
        /// <summary>
        /// The field initializer captures the directory before the constructor changes it.
        /// </summary>
        readonly string previous = Environment.CurrentDirectory;
        public readonly string Path = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fendezo-" + Guid.NewGuid().ToString("N"))).FullName;

        public WorkingDirectory() => Environment.CurrentDirectory = Path;

        public void Dispose()
        {
            // Restoring first means the folder is no longer the current directory when it is
            // deleted.
            Environment.CurrentDirectory = previous;
            Directory.Delete(Path, true);
        }
    }
}
