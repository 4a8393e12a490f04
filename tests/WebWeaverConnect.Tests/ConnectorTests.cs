using System.Collections.Generic;
using System.Linq;
using CourseletEditor.Utils;
using CourseletEditor.WebService;
using Newtonsoft.Json.Linq;
using WWUserSync.Model;
using WWUserSync.WebService;
using Xunit;

namespace WebWeaverConnect.Tests
{
    public class ConnectorTests
    {
        [Fact]
        public void Login_fills_the_login_data_and_a_kept_login_logs_in_again_with_its_token()
        {
            using (var standIn = new StandIn())
            {
                // A wrong password makes Login return false and leaves the platform's refusal text
                // in LoginError.
                Assert.False(Ui.Run(() => BaseApiConnector.Login(StandIn.Admin, "falsch", true)));
                Assert.Equal("Login oder Passwort ist falsch.", BaseApiConnector.LoginError);

                // This login gives a token that the platform maps to the admin, plus a session for
                // the admin.
                Assert.True(Ui.Run(() => BaseApiConnector.Login(StandIn.Admin, StandIn.Password, true)));
                string token = LoginData.CurrentToken;
                Assert.Equal(StandIn.Admin, standIn.Platform.Tokens[token]);
                Assert.Equal(StandIn.Admin, standIn.Platform.Sessions[LoginData.CurrentSession]);
                // The logged-in user is read from the seed and must hold the admin right in the
                // school group.
                Assert.True(LoginData.CurrentLoginUser.HasRightInGroup(StandIn.School, "admin", "admin"));

                // LoginToken reuses the stored token and keeps it unchanged, but an unknown token
                // fails.
                Assert.True(Ui.Run(() => BaseApiConnector.LoginToken(StandIn.Admin, token)));
                Assert.Equal(token, LoginData.CurrentToken);
                Assert.False(Ui.Run(() => BaseApiConnector.LoginToken(StandIn.Admin, "unbekannt")));
            }
        }

        [Fact]
        public void GetUsers_reads_every_page()
        {
            // With a page size of 2, users arrive over several get_users calls.
            using (var standIn = new StandIn(pageSize: 2))
            {
                standIn.LogIn();
                var offsets = new List<int>();
                // The second argument is a progress callback, and the offsets it receives are
                // collected here.
                JArray users = Ui.Run(() => SyncApiConnector.GetUsers(StandIn.School, offsets.Add));

                // Assert.Equal compares the sequences in order, so the joined pages must list
                // People in the platform's order, with no gaps or repeats.
                Assert.Equal(standIn.Platform.People.Select(a => a.Login), users.Select(u => (string)u["login"]));
                Assert.Equal(new[] { 2, 4 }, offsets);
            }
        }

        [Fact]
        public void A_call_whose_session_was_lost_logs_in_again_and_succeeds()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // The platform forgets every session while the client still holds its session id,
                // so the next call is refused.
                standIn.Platform.Sessions.Clear();

                List<UserMapping> mappings = Ui.Run(() => SyncApiConnector.GetUserMappings(StandIn.School));

                Assert.Equal("5a", mappings.Single().Name);
                Assert.Equal("class", mappings.Single().GroupType);
                // The call must have logged in again, because the new session id belongs to the
                // admin.
                Assert.Equal(StandIn.Admin, standIn.Platform.Sessions[LoginData.CurrentSession]);
            }
        }

        [Fact]
        public void Mappings_are_added_and_deleted()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // AddMapping returns the id the platform gave the new mapping, and that id is the
                // key in Mappings.
                int id = Ui.Run(() => SyncApiConnector.AddMapping(StandIn.School, new UserMapping() { Name = "6b", GroupType = "class", SubType = 0 }));
                Assert.Equal("6b", (string)standIn.Platform.Mappings[id]["name"]);

                // Only Id is set, so DeleteMapping addresses the mapping by id alone.
                Assert.True(Ui.Run(() => SyncApiConnector.DeleteMapping(StandIn.School, new UserMapping() { Id = id })));
                Assert.False(standIn.Platform.Mappings.ContainsKey(id));
            }

            // A reply that reports success but holds no mapping gives the failure value 0.
            Assert.Equal(0, new SyncResponseAnalyzer("[{\"result\":{\"method\":\"add_mapping\",\"return\":\"OK\"}}]").AnalyzeAddMapping());
        }

        [Fact]
        public void Accounts_are_added_changed_and_deleted()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                var accounts = standIn.Platform.Accounts;
                // The new account's type and mapping both come out as 1.
                Assert.True(Ui.Run(() => SyncApiConnector.AddRole(StandIn.School, "max.muster@" + StandIn.Domain, "Max Muster", "S9", "1", null, 1)));
                Assert.Equal(1, accounts["max.muster@" + StandIn.Domain].Type);
                Assert.Equal(1, accounts["max.muster@" + StandIn.Domain].Mapping);

                // A rename is addressed by uid, a change of class by login.
                Assert.True(Ui.Run(() => SyncApiConnector.ChangeRole(StandIn.School, "max.meier@" + StandIn.Domain, "Max Meier", "S9", null, null, 0)));
                Assert.Equal("Max Meier", accounts["max.meier@" + StandIn.Domain].Name);
                Assert.False(accounts.ContainsKey("max.muster@" + StandIn.Domain));
                // With -1 as the last argument, the account ends up with mapping 0.
                Assert.True(Ui.Run(() => SyncApiConnector.ChangeRole(StandIn.School, null, null, "S9", null, "max.meier@" + StandIn.Domain, -1)));
                Assert.Equal(0, accounts["max.meier@" + StandIn.Domain].Mapping);

                // DeleteUser takes the login first and the school second, the reverse of the other
                // calls here.
                Assert.True(Ui.Run(() => SyncApiConnector.DeleteUser("max.meier@" + StandIn.Domain, StandIn.School)));
                Assert.False(accounts.ContainsKey("max.meier@" + StandIn.Domain));
            }
        }

        [Fact]
        public void Users_join_and_leave_a_group_and_the_group_gets_a_moderator()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                var group = standIn.Platform.Accounts["kollegium@" + StandIn.Domain];
                string bernd = "bernd.beispiel@" + StandIn.Domain;

                // JoinUser addresses the user by its ID L1 and the group by its login, without a
                // school.
                Assert.True(Ui.Run(() => SyncApiConnector.JoinUser("L1", group.Login)));
                Assert.Contains(bernd, group.Members);
                Assert.True(Ui.Run(() => SyncApiConnector.LeaveUser("L1", group.Login)));
                Assert.DoesNotContain(bernd, group.Members);

                // The seed's kollegium group must be the one named G-1, because that is where the
                // moderator is expected.
                Assert.True(Ui.Run(() => SyncApiConnector.SetModerator("G-1", bernd, StandIn.School)));
                Assert.Equal(bernd, group.Moderator);
            }
        }

        [Fact]
        public void A_refused_call_or_a_lost_connection_fails_with_its_message()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                Assert.False(Ui.Run(() => SyncApiConnector.DeleteUser("niemand@" + StandIn.Domain, StandIn.School)));
                // ErrorString carries the platform's refusal text word for word.
                Assert.Equal("Unbekannter Benutzer niemand@" + StandIn.Domain + ".", SyncApiConnector.ErrorString);

                standIn.Dispose();
                Assert.False(Ui.Run(() => SyncApiConnector.DeleteUser("bernd.beispiel@" + StandIn.Domain, StandIn.School)));
                // Only a change of ErrorString is checked, not its text.
                Assert.NotEqual("Unbekannter Benutzer niemand@" + StandIn.Domain + ".", SyncApiConnector.ErrorString);
            }
        }
    }
}
