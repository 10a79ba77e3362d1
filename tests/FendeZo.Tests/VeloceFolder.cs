using System;
using System.IO;
using System.Text;

namespace FendeZo.Tests
{
    /// <summary>
    /// A Veloce folder of the tests' own making: every file that LoadData reads, empty until a test adds records.
    /// </summary>
    sealed class VeloceFolder : IDisposable
    {
        /// <summary>
        /// An empty file reads as zero records.
        /// </summary>
        static readonly string[] Files =
        {
            "file1801.dat", "countdwn.dat", "escompte.dat", "file1300.dat", "file1100.dat", "file1803.dat", "file848.dat",
            "file1700.dat", "file166.dat", "file153.dat", "file1500.dat", "employes.dat", "employesF.dat", "file119.dat",
            "tippool.dat", "govern.dat", "modes.dat", "categtax.dat", "escdet.dat", "file4.dat", "file15.dat", "file123.dat",
            "file834.dat", "file12.dat", "file35.dat", "file836.dat", "file51.dat", "file72.dat", "file819.dat",
            "file40.dat", "file39.dat", "file43.dat", "file65.dat", "file73.dat", "horocfg.dat", "file158.dat", "file160.dat",
            "file161.dat", "file162.dat", "file163.dat", "livrn.dat", "location.dat", "icnfpos.cnf", "icnf.cnf",
            "file156.dat", "file155.dat", "file1802.dat",
        };

        public readonly string Path;

        public VeloceFolder(string merchant, string address, int license)
        {
            // Each instance gets its own temporary folder. The path ends with a separator because
            // file names are appended to it directly.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fendezo-" + Guid.NewGuid().ToString("N")) + System.IO.Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path);
            foreach (string file in Files)
                File.WriteAllBytes(Path + file, new byte[0]);
            Add("membre.cfg", 297);
            Add("addid.dat", 209, (0, merchant), (40, address));
            // The license is stored as four bytes at offset 0, in BitConverter's machine byte
            // order.
            Add("file106.dat", 123, (0, BitConverter.GetBytes(license)));
        }

        /// <summary>Appends one record of the given size to a file: strings as Windows-1252 text, byte arrays as they are, numbers as one byte.</summary>
        public VeloceFolder Add(string file, int size, params (int Offset, object Value)[] fields)
        {
            byte[] record = new byte[size];
            foreach (var (offset, value) in fields)
            {
                // Text gets no terminator; the record's zero bytes end it unless the text reaches
                // the next field. Numbers outside 0 to 255 make Convert.ToByte throw.
                byte[] bytes = value is string text ? Encoding.GetEncoding(1252).GetBytes(text)
                    : value is byte[] raw ? raw
                    : new[] { Convert.ToByte(value) };
                // A later field overwrites an earlier one where they overlap. A field past the
                // record's end throws.
                bytes.CopyTo(record, offset);
            }
            // Append creates the file when it is missing, which Rewrite relies on after deleting
            // it.
            using (FileStream stream = new FileStream(Path + file, FileMode.Append))
                stream.Write(record, 0, size);
            return this;
        }

        /// <summary>Replaces a file with one record.</summary>
        public VeloceFolder Rewrite(string file, int size, params (int Offset, object Value)[] fields)
        {
            // Deleting a file that does not exist does not throw.
            File.Delete(Path + file);
            return Add(file, size, fields);
        }

        /// <summary>
        /// A merchant with popups, employees, services, a PAX workstation at the table and a counter one,
        /// WebConnect's Alerter, a delivery in dispatch mode, an EFT protocol and three base items (one deleted).
        /// </summary>
        public static VeloceFolder Sample(int license) =>
            new VeloceFolder("Chez Lanvalia", "12 Rue Principale", license)
                .Add("file1801.dat", 1515, (0, "Sauces")).Add("file1801.dat", 1515, (0, "Cuissons")).Add("file1801.dat", 1515, (0, "Extras"))
                .Add("employes.dat", 609, (0, "Julie")).Add("employes.dat", 609, (0, "Marc"))
                .Add("file35.dat", 14347, (24, 1))
                .Add("file12.dat", 9435, (550, "PAX A920 Terrasse"), (549, 6), (477, 64))
                .Add("file12.dat", 9435, (550, "Comptoir"), (549, 0))
                .Add("file836.dat", 10007, (6, 3))
                .Add("livrn.dat", 341, (0x17, 2))
                .Add("file65.dat", 2362, (0, 14), (48, 9))
                .Add("file1802.dat", 1151, (0, "Poutine"), (244, 1))
                .Add("file1802.dat", 1151, (0, "Burger"), (244, 2))
                .Add("file1802.dat", 1151, (0, "Frites"), (244, 0));

        /// <summary>
        /// The tests' using blocks dispose the Window before the folder is deleted.
        /// </summary>
        public void Dispose() => Directory.Delete(Path, true);
    }
}
