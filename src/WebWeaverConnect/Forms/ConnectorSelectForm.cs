using System;
using System.Windows.Forms;

namespace WebWeaverConnect.Forms
{
    /// <summary>
    /// The choice of the connector; this program has the one for Excel and CSV lists.
    /// </summary>
    public partial class ConnectorSelectForm : Form
    {
        public ConnectorSelectForm()
        {
            InitializeComponent();
        }

        private void buttonExcel_Click(object sender, EventArgs e)
        {
            var form = new ExcelMainForm();
            form.FormClosed += Program.FormClosed;
            form.Show();
            Close();
        }

        private void buttonExcel_MouseEnter(object sender, EventArgs e)
        {
            buttonExcel.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
        }

        private void buttonExcel_MouseLeave(object sender, EventArgs e)
        {
            buttonExcel.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
        }
    }
}
