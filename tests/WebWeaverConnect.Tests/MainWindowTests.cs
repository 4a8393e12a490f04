/*
 * Checks the main window and the windows reached from it. Every fact runs inside a using StandIn
 * block and logs in first, then builds or starts an ExcelMainForm. It then checks the form's
 * controls together with Settings.Default, the LoginData history, and the sessions and tokens held
 * by standIn.Platform. Program.ShowKeptLogin chooses the start window from the kept login, and the
 * last fact attaches Program.FormClosed so that the switch of connector can open a new main
 * window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseletEditor.Utils;
using CourseletEditor.WebService;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Properties;
using Xunit;

namespace WebWeaverConnect.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void A_kept_login_starts_in_the_main_window_and_a_refused_one_in_the_login_window()
        {
            using (var standIn = new StandIn())
            {
                // Logs in with keep set, then stores the token in the history and in Settings the
                // way a kept login is saved, so ShowKeptLogin has a login to start from.
                Assert.True(Ui.Run(() => BaseApiConnector.Login(StandIn.Admin, StandIn.Password, true)));
                LoginData.AddHistory(StandIn.Admin, LoginData.CurrentToken);
                Settings.Default.LoginUsername = StandIn.Admin;
                Settings.Default.LoginToken = LoginData.CurrentToken;

                Ui.Run(Program.ShowKeptLogin, () => Ui.Open<ExcelMainForm>() != null && LoginData.CurrentLoginUser != null);
                // With a valid kept token the main window opens with the admin logged in and the
                // administered domain already selected.
                Assert.Equal(StandIn.Domain, Ui.Field<ComboBox>(Ui.Open<ExcelMainForm>(), "textDomain").SelectedItem);
                Ui.Open<ExcelMainForm>().Dispose();

                // Removing the platform's tokens makes the same kept token be refused. The login
                // window then opens instead of the main window, and the history and the saved
                // token are emptied.
                standIn.Platform.Tokens.Clear();
                Ui.Run(Program.ShowKeptLogin, () => Ui.Open<LoginForm>() != null);
                Assert.Null(Ui.Open<ExcelMainForm>());
                Assert.Empty(LoginData.GetHistory());
                Assert.Equal("", Settings.Default.LoginToken);
            }
        }

        [Fact]
        public void The_main_window_lists_the_administered_domains_and_saves_the_conventions()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // Starting at 0 means the value 1 below can only have been written by checking
                // radioLoginLast.
                Settings.Default.CreateLoginFormat = 0;
                var form = new ExcelMainForm();

                Assert.Equal(new object[] { StandIn.Domain }, Ui.Field<ComboBox>(form, "textDomain").Items.Cast<object>());
                Assert.Equal("1.0.0.0", Ui.Field<Label>(form, "labelVersion").Text);
                Ui.Field<RadioButton>(form, "radioLoginLast").Checked = true;
                Assert.Equal(1, Settings.Default.CreateLoginFormat);
            }
        }

        [Fact]
        public void The_data_protection_notice_shows_and_Beenden_closes_the_window()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                var form = new ExcelMainForm();
                form.Show();

                // The notice is recognised by the caption of the message it shows; the menuExit
                // item then hides the form.
                Ui.Run(() => Ui.Call(form, "openDataprotectInfo"));
                Assert.Equal("Datenschutz", Ui.LastCaption);
                Ui.Run(Ui.Field<ToolStripMenuItem>(form, "menuExit").PerformClick);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void Logout_ends_the_session_and_shows_the_login_window()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // The user name is set first so that its reset to an empty string after logout can
                // be observed.
                Settings.Default.LoginUsername = StandIn.Admin;
                var form = new ExcelMainForm();
                form.Show();

                Ui.Run(() => Ui.Call(form, "logout"), () => Ui.Open<LoginForm>() != null);

                Assert.False(form.Visible);
                Assert.Null(LoginData.CurrentLoginUser);
                Assert.Empty(standIn.Platform.Sessions);
                Assert.Equal("", Settings.Default.LoginUsername);
            }
        }

        [Fact]
        public void Dropping_a_list_warns_and_cancelling_keeps_it()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                string teachers = ImporterTests.Csv("ID;Vorname;Nachname", "L1;Bernd;Beispiel");
                Settings.Default.ImportTeacherPath = teachers;
                var form = new ExcelMainForm();
                Ui.Field<TextBox>(form, "textTeacherFile").Text = "";

                // A Cancel answer to the drop warning must leave ImportTeacherPath unchanged. The
                // finally block restores OK even if the call throws, so later facts do not inherit
                // Cancel.
                Ui.Answer = DialogResult.Cancel;
                try
                {
                    Ui.Run(() => form.loadFile(false));
                }
                finally
                {
                    Ui.Answer = DialogResult.OK;
                }
                Assert.Equal("Lehrer löschen", Ui.LastCaption);
                Assert.Equal(teachers, Settings.Default.ImportTeacherPath);
            }
        }

        [Fact]
        public void The_history_lists_the_logs_of_the_syncs_newest_first()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // The first list holds Gerd Gast and the second no longer does. The newest log,
                // LogFiles[0], therefore records his deletion and the older one his creation.
                ImportTests.Sync(true, ImporterTests.Csv("ID;Vorname;Nachname", "L1;Bernd;Beispiel", "L7;Gerd;Gast"), "", "");
                ImportTests.Sync(true, ImporterTests.Csv("ID;Vorname;Nachname", "L1;Bernd;Beispiel"), "", "");

                var form = new LogListForm();

                Assert.Contains("Löschen\tLehrer\tGerd Gast", File.ReadAllText(form.LogFiles[0]));
                Assert.Contains("Anlegen\tLehrer\tGerd Gast", File.ReadAllText(form.LogFiles[1]));
                Assert.Contains("Gerd Gast", Ui.Field<TextBox>(form, "textLog").Text);
            }
        }

        [Fact]
        public void Switching_the_connector_to_Excel_CSV_opens_the_main_window_again()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // The saved student path must reappear in the reopened main window, which shows
                // that the new window reads its file path from Settings.Default.
                Settings.Default.ImportStudentPath = "schueler.csv";
                var form = new ExcelMainForm();
                form.FormClosed += Program.FormClosed;
                form.Show();

                Ui.Run(() => Ui.Call(form, "openConnectorSelection"));
                // Opening the connector selection closes the main window. Choosing Excel then
                // closes the selection and opens a new main window.
                Assert.Null(Ui.Open<ExcelMainForm>());
                Ui.Run(Ui.Field<Button>(Ui.Open<ConnectorSelectForm>(), "buttonExcel").PerformClick);

                Assert.Null(Ui.Open<ConnectorSelectForm>());
                Assert.Equal("schueler.csv", Ui.Field<TextBox>(Ui.Open<ExcelMainForm>(), "textStudentFile").Text);
            }
        }
    }
}
