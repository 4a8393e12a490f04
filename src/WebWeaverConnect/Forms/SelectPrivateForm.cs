/*
 * Asks whether the machine is private or public, stores 1 or 2 in SettingIsPrivateComputer, saves
 * the settings and closes. Both buttons close with DialogResult.OK, so the caller learns the
 * choice from the saved setting.
 */
using CourseletEditor.Utils;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace WebWeaverConnect.Forms
{
    public partial class SelectPrivateForm : Form
    {
        /// <summary>
        /// Texts come from the WinFormStrings resources of the assembly holding ExcelMainForm; the
        /// constructor overwrites the designer texts with them.
        /// </summary>
        System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("WebWeaverConnect.WinFormStrings", typeof(ExcelMainForm).Assembly);

        public SelectPrivateForm()
        {
            InitializeComponent();
            label1.Text = LocRM.GetString("SelectPrivateForm_label1_Text");
            buttonPrivate.Text = LocRM.GetString("SelectPrivateForm_buttonPrivate_Text");
            buttonPublic.Text = LocRM.GetString("SelectPrivateForm_buttonPublic_Text");
            this.Text = LocRM.GetString("SelectPrivateForm_Text");
        }

        private void buttonPrivate_Click(object sender, EventArgs e)
        {
            // 1 marks a private computer and 2 in buttonPublic_Click a public one; Save persists
            // it before closing.
            PropertiesHelper.getSettings().SettingIsPrivateComputer = 1;
            PropertiesHelper.getSettings().Save();
            openLogin();
        }

        private void buttonPublic_Click(object sender, EventArgs e)
        {
            PropertiesHelper.getSettings().SettingIsPrivateComputer = 2;
            PropertiesHelper.getSettings().Save();
            openLogin();
        }

        private void openLogin()
        {
            // Setting DialogResult before Close hands OK to a ShowDialog caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
