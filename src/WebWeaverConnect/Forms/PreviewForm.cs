/*
 * Shows a read-only preview of an import file. On Load it reads FilePath through ExcelImporter
 * into importUsers and fills the grid, so FilePath has to be set before the form is shown. The
 * Done button closes the form, and hover handlers swap its color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WebWeaverConnect.Importer;
using WebWeaverConnect.Model;

namespace WebWeaverConnect.Forms {
    public partial class PreviewForm : Form {
        public List<ImportUser> importUsers;
        public string FilePath = null;
        public PreviewForm() {
            InitializeComponent();
        }

        private void fillTable()
        {
            dataGridImport.Rows.Clear();
            // At most ten users are listed, e.g. 25 imported users fill rows 0 to 9.
            for(int i = 0; i < importUsers.Count && i < 10; i++)
            {
                // The rows were just cleared and the grid allows no user-added row, so the new row
                // sits at index i.
                dataGridImport.Rows.Add(1);
                dataGridImport.Rows[i].Cells[0].Value = importUsers[i].Uid;
                dataGridImport.Rows[i].Cells[1].Value = importUsers[i].Firstname;
                dataGridImport.Rows[i].Cells[2].Value = importUsers[i].Lastname;
                // Users without a class leave the Klasse cell empty.
                if (importUsers[i].Class != null)
                {
                    dataGridImport.Rows[i].Cells[3].Value = importUsers[i].Class.Name;
                }
            }
        }

        private void readFile()
        {
            ExcelImporter importer = new ExcelImporter();
            importUsers = importer.usersForFile(FilePath, 0);
            fillTable();
        }

        private void buttonDone_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void PreviewForm_Load(object sender, EventArgs e) {
            readFile();
        }

        private void buttonDone_MouseEnter(object sender, EventArgs e) {
            // Darkens the button on hover; MouseLeave restores the color set in the designer.
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
        }

        private void buttonDone_MouseLeave(object sender, EventArgs e) {
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
        }
    }
}
