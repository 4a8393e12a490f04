/*
 * Lists the .log files in the application's WebWeaverConnect\Logs folder, newest first, and shows
 * the chosen file's text in a read-only box. The constructor fills LogFiles and the list box in
 * the same order, so a list index is also an index into LogFiles. Selecting the first entry raises
 * SelectedIndexChanged, which loads that file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseletEditor.Utils;

namespace WebWeaverConnect.Forms
{
    /// <summary>
    /// Lists the logs that the syncs wrote, newest first, and shows the chosen one.
    /// </summary>
    public partial class LogListForm : Form
    {
        /// <summary>
        /// A log is named after the time of its run, so the names sort by date.
        /// </summary>
        internal const string LogDateFormat = "yyyy-MM-dd_HH-mm-ss-fff";

        /// <summary>
        /// Full paths, in the same order as the items of listLogs.
        /// </summary>
        internal List<string> LogFiles;

        public LogListForm()
        {
            InitializeComponent();
            // Opened beside the main window, it may be the last window left.
            FormClosed += Program.FormClosed;
            // The names are fixed width with the year first, so a descending ordinal sort on them
            // puts the latest run first.
            LogFiles = Directory.GetFiles(LogFolder(), "*.log").OrderByDescending(path => Path.GetFileName(path), StringComparer.Ordinal).ToList();
            foreach (string path in LogFiles)
            {
                DateTime date;
                // A name that doesn't match the format exactly is shown as its file name instead.
                bool named = DateTime.TryParseExact(Path.GetFileNameWithoutExtension(path), LogDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
                listLogs.Items.Add(named ? date.ToString("dd.MM.yyyy HH:mm:ss") : Path.GetFileName(path));
            }
            if (LogFiles.Count == 0)
            {
                textLog.Text = "Es wurde noch keine Synchronisation durchgeführt.";
            }
            else
            {
                // This raises SelectedIndexChanged, which loads the newest log into textLog.
                listLogs.SelectedIndex = 0;
            }
        }

        internal static string LogFolder()
        {
            string folder = Path.Combine(Utilities.ApplicationFolder(), "WebWeaverConnect", "Logs");
            // CreateDirectory does nothing when the folder exists, so the returned folder always
            // exists.
            Directory.CreateDirectory(folder);
            return folder;
        }

        private void listLogs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when nothing is selected.
            if (listLogs.SelectedIndex >= 0)
            {
                textLog.Text = File.ReadAllText(LogFiles[listLogs.SelectedIndex]).Replace("\t", "    ");
            }
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDone_MouseEnter(object sender, EventArgs e)
        {
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
        }

        private void buttonDone_MouseLeave(object sender, EventArgs e)
        {
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
        }
    }
}
