/*
 * Drives LoginForm.login through Enter, which shows a fresh form and fills in its login box,
 * password box and keep checkbox. Each fact then checks the caption of the last message, the
 * sessions recorded on standIn.Platform, and what is kept in Settings.Default and in the LoginData
 * history.
 */
using System.Linq;
using System.Windows.Forms;
using CourseletEditor.Utils;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Properties;
using Xunit;

namespace WebWeaverConnect.Tests
{
    public class LoginTests
    {
        private static LoginForm Enter(string login, string password, bool keep)
        {
            var form = new LoginForm();
            form.Show();
            Ui.Field<ComboBox>(form, "comboLogin").Text = login;
            Ui.Field<TextBox>(form, "textPassword").Text = password;
            Ui.Field<CheckBox>(form, "checkKeep").Checked = keep;
            return form;
        }

        [Fact]
        public void Empty_fields_are_refused_before_anything_is_sent()
        {
            using (var standIn = new StandIn())
            {
                // An empty login is refused even when the password is correct.
                Assert.False(Ui.Run(() => Enter("", StandIn.Password, false).login()));
                Assert.Equal("Anmeldung", Ui.LastCaption);
                // An empty password is a token login only for a kept login.
                Assert.False(Ui.Run(() => Enter(StandIn.Admin, "", false).login()));
                Assert.Equal("Anmeldung", Ui.LastCaption);
                // Neither refusal produced a session on the platform.
                Assert.Empty(standIn.Platform.Sessions);
            }
        }

        [Fact]
        public void A_kept_login_is_saved_and_logs_in_with_its_token_into_the_main_window()
        {
            using (var standIn = new StandIn())
            {
                Assert.False(Ui.Run(() => Enter(StandIn.Admin, "falsch", true).login()));
                Assert.Equal("Anmeldung fehlgeschlagen", Ui.LastCaption);

                // The correct password with keep checked stores the user name in Settings and
                // leaves exactly one history entry, whose token equals the saved LoginToken.
                Assert.True(Ui.Run(() => Enter(StandIn.Admin, StandIn.Password, true).login()));
                Assert.Equal(StandIn.Admin, Settings.Default.LoginUsername);
                Assert.Equal(Settings.Default.LoginToken, LoginData.GetHistory().Single().Token);
                Assert.Single(Application.OpenForms.OfType<ExcelMainForm>(), form => form.Visible);

                // Clearing the current user makes the next empty-password login fall back on the
                // kept token; the session it opens must belong to the admin.
                LoginData.CurrentLoginUser = null;
                Assert.True(Ui.Run(() => Enter(StandIn.Admin, "", false).login()));
                Assert.Equal(StandIn.Admin, standIn.Platform.Sessions[LoginData.CurrentSession]);
            }
        }

        [Fact]
        public void A_refused_kept_token_is_dropped()
        {
            using (new StandIn())
            {
                LoginData.AddHistory(StandIn.Admin, "abgelaufen");
                Settings.Default.LoginUsername = StandIn.Admin;
                Settings.Default.LoginToken = "abgelaufen";

                // The platform refuses the kept token, so login fails, the history entry is
                // removed, and the saved name and token are both reset to empty strings.
                Assert.False(Ui.Run(() => Enter(StandIn.Admin, "", false).login()));

                Assert.Empty(LoginData.GetHistory());
                Assert.Equal("", Settings.Default.LoginUsername);
                Assert.Equal("", Settings.Default.LoginToken);
            }
        }
    }
}
