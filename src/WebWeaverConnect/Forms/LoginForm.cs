/*
 * Logs a user in through BaseApiConnector, either with a typed password or, on a private computer,
 * with the token of a kept login chosen in the combo box. A refused token makes it forget that
 * kept login. On success it may keep the login as history and as the saved start login. It then
 * opens ExcelMainForm, hooked to Program.FormClosed, and closes itself. The button stays disabled
 * while a login runs.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CourseletEditor.Model;
using CourseletEditor.Utils;
using CourseletEditor.WebService;

namespace WebWeaverConnect.Forms
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Kept logins and the check box to keep one exist only on a private computer
        /// (SettingIsPrivateComputer 1).
        /// </summary>
        private readonly bool isPrivate;

        public LoginForm()
        {
            InitializeComponent();
            // Program asks for this setting while it is 0.
            isPrivate = PropertiesHelper.getSettings().SettingIsPrivateComputer == 1;
            checkKeep.Visible = isPrivate;
            if (isPrivate)
            {
                // Only on a private computer does the combo box offer kept logins; elsewhere the
                // login is typed as free text.
                foreach (User user in LoginData.GetHistory())
                {
                    comboLogin.Items.Add(user.Login);
                }
            }
        }

        /// <summary>
        /// Forgets a kept login whose token the platform refused, also as the saved start login.
        /// </summary>
        public static void DropKeptLogin(string login)
        {
            LoginData.RemoveHistory(login);
            // Clearing the saved start login stops Program.Main from opening the main window with
            // it on the next start.
            if (login.Equals(PropertiesHelper.getSettings().LoginUsername))
            {
                PropertiesHelper.getSettings().LoginUsername = "";
                PropertiesHelper.getSettings().LoginToken = "";
                PropertiesHelper.getSettings().Save();
            }
        }

        /// <summary>
        /// With a password it logs in with it; a kept login with an empty password logs in with
        /// its token. Success opens the main window and closes this one.
        /// </summary>
        internal async Task<bool> login()
        {
            string login = comboLogin.Text.Trim();
            string password = textPassword.Text;
            User kept = null;
            if (isPrivate)
            {
                // Kept logins match only by exact, case-sensitive text.
                kept = LoginData.GetHistory().Find(user => user.Login.Equals(login));
            }

            // An empty password passes only when the login is a kept one, whose token is then
            // used.
            if (login.Equals("") || (password.Equals("") && kept == null))
            {
                MessageBox.Show("Bitte geben Sie Login und Passwort ein.", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The check box is hidden unless the computer is private, so keep is false elsewhere.
            bool keep = isPrivate && checkKeep.Checked;
            bool loggedIn;
            if (password.Equals(""))
            {
                // kept is not null here, because an empty password passes the check above only
                // with a kept login.
                loggedIn = await BaseApiConnector.LoginToken(login, kept.Token);
                if (!loggedIn)
                {
                    // The refused login is removed from the history, the saved start login and the
                    // combo box, so it isn't offered again.
                    DropKeptLogin(login);
                    comboLogin.Items.Remove(login);
                }
            }
            else
            {
                loggedIn = await BaseApiConnector.Login(login, password, keep);
            }

            if (!loggedIn)
            {
                MessageBox.Show(BaseApiConnector.LoginError, "Anmeldung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (keep)
            {
                // Saves the user and token held in LoginData as history and as the start login
                // that Program.Main uses next time.
                LoginData.AddHistory(LoginData.CurrentUser, LoginData.CurrentToken);
                PropertiesHelper.getSettings().LoginUsername = LoginData.CurrentUser;
                PropertiesHelper.getSettings().LoginToken = LoginData.CurrentToken;
                PropertiesHelper.getSettings().Save();
            }

            var form = new ExcelMainForm();
            // When the main window is the last visible one, closing it ends the program.
            form.FormClosed += Program.FormClosed;
            form.Show();
            // The main window is shown before this one closes. Otherwise Program.FormClosed would
            // find no visible window and end the program.
            Close();
            return true;
        }

        private async void buttonLogin_Click(object sender, EventArgs e)
        {
            // Disabling the button during the await stops a second click, or Enter through
            // AcceptButton, from starting a parallel login.
            buttonLogin.Enabled = false;
            await login();
            buttonLogin.Enabled = true;
        }

        private void buttonLogin_MouseEnter(object sender, EventArgs e)
        {
            buttonLogin.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
        }

        private void buttonLogin_MouseLeave(object sender, EventArgs e)
        {
            buttonLogin.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
        }
    }
}
