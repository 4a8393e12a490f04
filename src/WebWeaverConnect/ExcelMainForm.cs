/*
 * Runs the main window of the spreadsheet connector. At start it restores the teacher, student and
 * partner file paths and the login and name formats from the application settings. If no user is
 * loaded it logs in with the stored token, then fills the domain list from the user's organisation
 * groups. The read-only and sync buttons both go through loadFile, which compares the current
 * paths against the three wasImporting flags and warns before a role is dropped. It then saves the
 * settings and opens the import dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CourseletEditor.Utils;
using System.Diagnostics;
using WebWeaverConnect.Properties;
using CourseletEditor.WebService;
using System.Resources;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Importer;

namespace WebWeaverConnect
{
	public partial class ExcelMainForm : Form
	{
		/// <summary>
		/// Looks up localized texts by key, for the close and logout questions, from the
		/// WinFormStrings resources of this assembly.
		/// </summary>
		private ResourceManager LocRM = new ResourceManager("WebWeaverConnect.WinFormStrings", typeof(ExcelMainForm).Assembly);

		/// <summary>
		/// Only read here: when true, checkClosingWithUser asks before the form may close or the
		/// user may log out.
		/// </summary>
		public bool isImporting;

		/// <summary>
		/// Each flag records whether its role had a file path the last time paths were loaded or
		/// processed. loadFile uses these flags to detect a role that was switched from a file to
		/// no file.
		/// </summary>
		private bool wasImportingStudents = false;
		private bool wasImportingTeachers = false;
		private bool wasImportingPartners = false;

		public ExcelMainForm()
		{
			InitializeComponent();

			// The assembly version is read from the executing assembly's full name and shown in
			// the corner label.
			System.Reflection.AssemblyName assembly = new System.Reflection.AssemblyName(System.Reflection.Assembly.GetExecutingAssembly().FullName);
			labelVersion.Text = assembly.Version.ToString();

			if (Settings.Default != null) {
				// Each pair is set from one stored number: 0 checks the "first" button and 1
				// checks the "last" button. Any other value leaves both unchecked, and the next
				// saveSettings then writes 1, because it only tests the "first" button.
				radioLoginFirst.Checked = (Settings.Default.CreateLoginFormat == 0);
				radioLoginLast.Checked = (Settings.Default.CreateLoginFormat == 1);

				radioNameFirst.Checked = (Settings.Default.CreateNameFormat == 0);
				radioNameLast.Checked = (Settings.Default.CreateNameFormat == 1);

				// The handlers are attached only after the stored values are applied, so restoring
				// the buttons does not trigger saveSettings with a half-restored state.
				radioLoginFirst.CheckedChanged += radio_CheckedChanged;
				radioLoginLast.CheckedChanged += radio_CheckedChanged;
				radioNameFirst.CheckedChanged += radio_CheckedChanged;
				radioNameLast.CheckedChanged += radio_CheckedChanged;

				textTeacherFile.Text = Settings.Default.ImportTeacherPath;
				textStudentFile.Text = Settings.Default.ImportStudentPath;
				textPartnerFile.Text = Settings.Default.ImportPartnerPath;

				// A non-empty saved path means the role was part of the last synchronisation. That
				// matters for the deletion warnings in loadFile.
				if (!textTeacherFile.Text.Equals("")) {
					wasImportingTeachers = true;
				}
				if (!textStudentFile.Text.Equals("")) {
					wasImportingStudents = true;
				}
				if (!textPartnerFile.Text.Equals("")) {
					wasImportingPartners = true;
				}
			}

			// Runs asynchronously, so the constructor returns before the login has finished.
			login();
		}

		public async void login()
		{
			bool loggedIn = true;

			// A user already held in LoginData skips the network call. Otherwise the stored user
			// and token are used for a token login.
			if (LoginData.CurrentLoginUser == null)
			{
				loggedIn = await BaseApiConnector.LoginToken(LoginData.CurrentUser, LoginData.CurrentToken);
			}

			// Failure closes this window. Success fills the domain list, which needs
			// LoginData.CurrentLoginUser.
			if (loggedIn) {
				fillGroups();
			} else {
				this.Close();
			}
		}

		private void buttonSelect_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "User-Daten|*.xml";
			dialog.FilterIndex = 0;
			dialog.Multiselect = false;

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				textTeacherFile.Text = dialog.FileName;

				Settings.Default.SelectedFilePath = dialog.FileName;
				Settings.Default.Save();
			}
		}

		private void buttonParse_Click(object sender, EventArgs e)
		{
			// Passing false opens the import dialog without applying changes. The sync button
			// passes true.
			loadFile(false);
		}

		public void loadFile(bool import)
		{
			// Check for Deletion Criteria

			// Lehrer
			// -> Hatte vorher eine Datei gesetzt und ist davon auf keine Datei mehr umgeschwenkt.
			if (textTeacherFile.Text.Equals("") && wasImportingTeachers)
			{
				// Cancel in any of the three warnings aborts before the flags or settings change,
				// so the same warning appears again next time.
				if (MessageBox.Show("Sie haben Lehrer von der Synchronisation ausgenommen. Damit werden alle zuvor in dieser Rolle importierten Accounts auf der Plattform gelöscht!", "Lehrer löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return;
				}
			}

			// Schüler
			// -> Hatte vorher eine Datei gesetzt und ist davon auf keine Datei mehr umgeschwenkt.
			if (textStudentFile.Text.Equals("") && wasImportingStudents)
			{
				if (MessageBox.Show("Sie haben Schüler von der Synchronisation ausgenommen. Damit werden alle zuvor in dieser Rolle importierten Accounts auf der Plattform gelöscht!", "Schüler löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return;
				}
			}

			// Partner
			// -> Hatte vorher eine Datei gesetzt und ist davon auf keine Datei mehr umgeschwenkt.
			if (textPartnerFile.Text.Equals("") && wasImportingPartners)
			{
				if (MessageBox.Show("Sie haben Partner von der Synchronisation ausgenommen. Damit werden alle zuvor in dieser Rolle importierten Accounts auf der Plattform gelöscht!", "Partner löschen", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return;
				}
			}

			// Reset
			wasImportingPartners = false;
			// The flags are reset to the current fields. A confirmed removal is therefore warned
			// about only once. For example, with the student field cleared after a previous run,
			// the warning shows now, wasImportingStudents becomes false, and the next run shows no
			// warning.
			wasImportingStudents = false;
			wasImportingTeachers = false;
			// Read
			if (!textTeacherFile.Text.Equals(""))
			{
				wasImportingTeachers = true;
			}
			if (!textStudentFile.Text.Equals(""))
			{
				wasImportingStudents = true;
			}
			if (!textPartnerFile.Text.Equals(""))
			{
				wasImportingPartners = true;
			}


			// Settings are stored before the empty check, so clearing all three fields is
			// persisted even though the error message follows.
			saveSettings();

			if (textTeacherFile.Text.Equals("") && textStudentFile.Text.Equals("") && textPartnerFile.Text.Equals(""))
			{
				MessageBox.Show("Sie haben keine Dateien zum Import ausgewählt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The dialog is modal. DoImport carries the read-only or sync choice, and
			// ExcelImporter is created fresh for each run.
			var form = new WebWeaverConnect.Forms.ImportForm()
			{
				Importer = new ExcelImporter(),
				DoImport = import
			};
			form.ShowDialog();
		}

		private void buttonImport_Click(object sender, EventArgs e)
		{
			loadFile(true);
		}

		private void saveSettings() {
			// The three paths go through PropertiesHelper. The domain and both format choices go
			// to Settings.Default, which is then saved.
			PropertiesHelper.getSettings().ImportTeacherPath = textTeacherFile.Text;
			PropertiesHelper.getSettings().ImportStudentPath = textStudentFile.Text;
			PropertiesHelper.getSettings().ImportPartnerPath = textPartnerFile.Text;

			// The combo box is a drop-down list, so Text is the selected domain, or empty when
			// nothing is selected.
			WebWeaverConnect.Properties.Settings.Default.SelectedOrgDomain = textDomain.Text;
			// Encodes the radio pairs back to 0 for the "first" button and 1 otherwise, the same
			// numbers the constructor reads.
			WebWeaverConnect.Properties.Settings.Default.CreateLoginFormat = radioLoginFirst.Checked ? 0 : 1;
			WebWeaverConnect.Properties.Settings.Default.CreateNameFormat = radioNameFirst.Checked ? 0 : 1;
			WebWeaverConnect.Properties.Settings.Default.Save();
		}

		private bool checkClosingWithUser() {
			// Without an import running, closing is always allowed. With one running, anything but
			// OK in the question returns false.
			if (isImporting) {
				// Prüfen, ob Anwender wirklich schließen will
				if (MessageBox.Show(LocRM.GetString("MainForm_WWSync_Beenden_Frage"), LocRM.GetString("MainForm_Beenden"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) {
					return false;
				}
			}
			return true;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings are saved before the question, so they are stored even when the user
			// cancels closing.
			saveSettings();
			e.Cancel = !checkClosingWithUser();
		}

		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			saveSettings();
		}

		private void fillGroups()
		{
			// The list is rebuilt from scratch on each call. The saved domain is read first, so
			// the entry matching it can be selected again.
			textDomain.Items.Clear();

			string filterDomain = Properties.Settings.Default.SelectedOrgDomain;

			if (LoginData.CurrentLoginUser != null)
			{
				for (int i = 0; i < LoginData.CurrentLoginUser.Groups.Count; i++)
				{
					var g = LoginData.CurrentLoginUser.Groups[i];
					// Only groups with type 16 in which the user has the admin right contribute a
					// domain.
					if ((g.Type == 16) && (LoginData.CurrentLoginUser.HasRightInGroup(g.Login, "admin", "admin")))
					{
						// Organisation
						int p = g.Login.IndexOf("@");
						// Takes everything after the first "@", for example "org@demo" gives
						// "demo". A login without "@" yields -1 from IndexOf, and Substring(0)
						// then keeps the whole login.
						string domain = g.Login.Substring(p + 1);

						// An existing equal entry is removed before the domain is added again, so
						// each domain appears once, at the position of its last matching group.
						// The j-- keeps the index on the element that moved into the removed slot.
						for (int j = 0; j < textDomain.Items.Count; j++)
						{
							if (textDomain.Items[j].Equals(domain))
							{
								textDomain.Items.RemoveAt(j);
								j--;
							}
						}

						textDomain.Items.Add(domain);

						if (domain.Equals(filterDomain))
						{
							// The newly added entry is last, so Count - 1 selects it when it
							// matches the saved domain.
							textDomain.SelectedIndex = textDomain.Items.Count - 1;
						}
					}
				}
			}
		}

		private void openDataprotectInfo() {
			MessageBox.Show("Aus datenschutzrechtlichen Gründen muss die Schule sicherstellen, dass vor dem Anlegen persönlicher Zugänge eine Rechtsgrundlage für das Anlegen der Zugänge vorliegt. Diese Rechtgrundlage wird in der Regel die Einwilligung der Betroffenen (Art 6 Abs. 1 lit a DSGVO) sein.", "Datenschutz", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void openConnectorSelection() {
			var form = new ConnectorSelectForm();
			// The new window gets Program's FormClosed handler before this form closes itself.
			form.FormClosed += Program.FormClosed;
			form.Show();
			Close();
		}

		private void openHistory() {
			var form = new LogListForm();
			form.Show();
		}

		private void openHelp() {
			System.Diagnostics.Process.Start("https://www.vendor.example/connect-listenimport");
		}

		private async void logout() {
			// Two confirmations are needed: the logout question, then the running-import check.
			if (MessageBox.Show(LocRM.GetString("MainForm_Abmelden_frage"), LocRM.GetString("MainForm_Logout"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
				if (checkClosingWithUser()) {
					await BaseApiConnector.Logout();
					
					// The stored username and token are cleared after the server logout, so the
					// next start cannot log in with them. This form is then hidden and the login
					// window is shown.
					PropertiesHelper.getSettings().LoginUsername = "";
					PropertiesHelper.getSettings().LoginToken = "";
					saveSettings();
					this.Hide();
					Program.ShowLogin();
				}
			}
		}

		private void menuHistory_Click(object sender, EventArgs e)
		{
			openHistory();
		}

		private void menuReadOnly_Click(object sender, EventArgs e)
		{
			loadFile(false);
		}

		private void menuImport_Click(object sender, EventArgs e)
		{
			loadFile(true);
		}

		private void menuConnector_Click(object sender, EventArgs e)
		{
			openConnectorSelection();
		}

		private void menuLogout_Click(object sender, EventArgs e)
		{
			logout();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void menuHilfe_Click(object sender, EventArgs e)
		{
			openHelp();
		}

		private void menuDatenschutz_Click(object sender, EventArgs e)
		{
			openDataprotectInfo();
		}

		private void linkDataprotect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			openDataprotectInfo();
		}

		private void buttonSelTeacherFile_Click(object sender, EventArgs e)
		{
			showFileSelection("für die Lehrer", textTeacherFile);
		}

		private void buttonSelStudentFile_Click(object sender, EventArgs e)
		{
			showFileSelection("für die Schüler", textStudentFile);
		}

		private void buttonSelPartnerFile_Click(object sender, EventArgs e)
		{
			showFileSelection("für die Partner", textPartnerFile);
		}

		private void buttonPreviewTeacher_Click(object sender, EventArgs e)
		{
			showPreview(textTeacherFile.Text);
		}

		private void buttonPreviewStudents_Click(object sender, EventArgs e)
		{
			showPreview(textStudentFile.Text);
		}

		private void buttonPreviewPartner_Click(object sender, EventArgs e)
		{
			showPreview(textPartnerFile.Text);
		}

		private void showFileSelection(string title, TextBox textField) {

			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Unterstützte Dateien(*.xls;*.xlsx;*.csv)|*.xls;*.xlsx;*.csv";

			// The role text is appended to the dialog title, for example "für die Lehrer".
			dialog.Title = "Wählen Sie eine Excel- oder CSV-Datei " + title;

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Only OK writes the chosen file into the given field. Cancel leaves it unchanged.
				// All three current paths are then stored and saved, but the wasImporting flags
				// stay as they were until loadFile runs.
				textField.Text = dialog.FileName;
				PropertiesHelper.getSettings().ImportTeacherPath = textTeacherFile.Text;
				PropertiesHelper.getSettings().ImportStudentPath = textStudentFile.Text;
				PropertiesHelper.getSettings().ImportPartnerPath = textPartnerFile.Text;
				PropertiesHelper.getSettings().Save();
			}
		}

		private void showPreview(string file) {
			// A null or empty path only shows an error. Any other path is handed to a modal
			// preview window.
			if ((file == null) || (file.Length == 0))
			{
				MessageBox.Show("Es ist keine Datei ausgewählt, daher kann keine Vorschau angezeigt werden. Bitte hinterlegen Sie den Pfad zur importierenden Datei.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				PreviewForm form = new PreviewForm()
				{
					FilePath = file
				};
				form.ShowDialog();
			}
		}

		private void textTeacherFile_TextChanged(object sender, EventArgs e)
		{

		}

		private void textStudentFile_TextChanged(object sender, EventArgs e)
		{

		}

		private void textPartnerFile_TextChanged(object sender, EventArgs e)
		{

		}

		private void buttonImport_MouseEnter(object sender, EventArgs e)
		{
			// Hovering darkens the button. Leaving restores the base color that the designer sets.
			buttonImport.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonImport_MouseLeave(object sender, EventArgs e)
		{
			buttonImport.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonParse_MouseEnter(object sender, EventArgs e)
		{
			buttonParse.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonParse_MouseLeave(object sender, EventArgs e)
		{
			buttonParse.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonPreviewTeacher_MouseEnter(object sender, EventArgs e)
		{
			this.buttonPreviewTeacher.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonPreviewTeacher_MouseLeave(object sender, EventArgs e)
		{
			this.buttonPreviewTeacher.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonPreviewStudents_MouseEnter(object sender, EventArgs e)
		{
			this.buttonPreviewStudents.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonPreviewStudents_MouseLeave(object sender, EventArgs e)
		{
			this.buttonPreviewStudents.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonPreviewPartner_MouseEnter(object sender, EventArgs e)
		{
			this.buttonPreviewPartner.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonPreviewPartner_MouseLeave(object sender, EventArgs e)
		{
			this.buttonPreviewPartner.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonSelTeacherFile_MouseEnter(object sender, EventArgs e)
		{
			buttonSelTeacherFile.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonSelTeacherFile_MouseLeave(object sender, EventArgs e)
		{
			buttonSelTeacherFile.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonSelStudentFile_MouseEnter(object sender, EventArgs e)
		{
			buttonSelStudentFile.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonSelStudentFile_MouseLeave(object sender, EventArgs e)
		{
			buttonSelStudentFile.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}

		private void buttonSelPartnerFile_MouseEnter(object sender, EventArgs e)
		{
			buttonSelPartnerFile.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
		}

		private void buttonSelPartnerFile_MouseLeave(object sender, EventArgs e)
		{
			buttonSelPartnerFile.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
		}
	}
}
