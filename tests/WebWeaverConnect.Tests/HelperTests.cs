/*
 * Tests helpers that need no platform. These cover building logins and mail names from personal
 * names, checking rights in a user and its member groups, reading dates, keeping the login history
 * in Settings, cloning and parsing by JSON and XML, and the delayed Post on a
 * SynchronizationContext. The history test writes to Settings.Default, which is shared static
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CourseletEditor.Model;
using CourseletEditor.Utils;
using Newtonsoft.Json.Linq;
using WebWeaverConnect.Properties;
using Xunit;

namespace WebWeaverConnect.Tests
{
    public class HelperTests
    {
        [Fact]
        public void Logins_are_made_from_names()
        {
            // Umlauts become two letters (ö to oe, ü to ue), Ñ becomes n, everything is
            // lowercased, and a dot joins the first name to the last.
            Assert.Equal("joerg.mueller-n", Utilities.loginForName("Jörg", "Müller-Ñ"));
            // Spaces inside a name are dropped.
            Assert.Equal("mariasophie.vonberg", Utilities.loginForName("Maria Sophie", "von Berg"));
            // Underscores and slashes become hyphens.
            Assert.Equal("anne-marie.le-goff", Utilities.loginForName("Anne_Marie", "Le/Goff"));
            // With an empty first name, the login is the last name alone, without a dot.
            Assert.Equal("mueller", Utilities.loginForName("", "Müller"));
            // By these expectations at most three hyphens survive: the fourth, from E-F, is
            // dropped.
            Assert.Equal("a-b-c-d.ef", Utilities.loginForName("A-B-C-D", "E-F"));
            Assert.Equal("a-b-c-de", Utilities.createUsername("a-b-c-d-e"));
            // An uppercase letter is dropped rather than lowercased, so createUsername expects
            // lowercase input.
            Assert.Equal("mller", Utilities.createUsername("mUller"));
            // Case is kept here, a space becomes a hyphen, ü and ß become ue and ss, and # and ø
            // are dropped.
            Assert.Equal("Jens-Muellerss", Utilities.emailString("Jens Müllerß#ø"));
        }

        [Fact]
        public void Rights_are_checked_in_the_user_and_its_groups()
        {
            // An admin right covers write, an empty right is covered by any right, and a null
            // right covers nothing, not even the empty one.
            Assert.True(Utilities.RightContainsRight("_admin", "write"));
            Assert.True(Utilities.RightContainsRight("read", ""));
            Assert.False(Utilities.RightContainsRight("write", "admin"));
            Assert.False(Utilities.RightContainsRight(null, ""));

            var user = new User(JObject.Parse(@"{ login: 'u@s', name_hr: 'U', type: 0, base_rights: ['files_write'], member: [
                { login: 'a@s', name_hr: 'A', type: 16, base_rights: ['admin_admin'], member_rights: ['admin_admin'] },
                { login: 'b@s', name_hr: 'B', type: 16, base_rights: ['admin_admin'], member_rights: ['admin_admin'], reduced_rights: ['files_read'] },
                { login: 'c@s', name_hr: 'C', type: 18, base_rights: ['admin_admin'], member_rights: ['admin_write'] } ] }"));

            // Groups begins with the user itself and then lists its member groups in order.
            Assert.Equal(new[] { "u@s", "a@s", "b@s", "c@s" }, user.Groups.Select(g => g.Login));
            Assert.True(user.HasRightInGroup("u@s", "files_", "write"));
            Assert.True(user.HasRightInGroup("a@s", "admin", "admin"));
            // The reduced_rights of b@s take away the admin right that its base and member rights
            // grant.
            Assert.False(user.HasRightInGroup("b@s", "admin", "admin"));
            // The member_rights of c@s grant only admin_write, so admin_admin is missing.
            Assert.False(user.HasRightInGroup("c@s", "admin", "admin"));
            Assert.False(user.HasRightInGroup("x@s", "admin", "admin"));
            // u@s holds only files_write, so the first group in order that covers admin write is
            // a@s.
            Assert.Equal("a@s", user.GetLoginForRight("admin", "write"));
            Assert.Equal("Klasse", new Role() { Type = 19 }.TypeString());
        }

        [Fact]
        public void A_date_without_a_user_entry_has_no_user()
        {
            Assert.Null(new ObjectDate(JObject.Parse("{ date: 5 }")).User);
        }

        [Fact]
        public void The_login_history_keeps_each_login_once_with_its_latest_token()
        {
            // A history that is not valid Base64 reads as empty rather than throwing.
            Settings.Default.LoginHistory = "kein Base64";
            Assert.Empty(LoginData.GetHistory());

            LoginData.AddHistory("a@s", "1");
            LoginData.AddHistory("b@s", "2");
            // Adding a@s again moves it to the end with its new token, so each login appears once.
            LoginData.AddHistory("a@s", "3");
            Assert.Equal(new[] { "b@s 2", "a@s 3" }, LoginData.GetHistory().Select(u => u.Login + " " + u.Token));

            LoginData.RemoveHistory("b@s");
            // Removing a login that is not in the history changes nothing.
            LoginData.RemoveHistory("x@s");
            Assert.Equal("a@s", LoginData.GetHistory().Single().Login);
        }

        public class Sample
        {
            public string Name;
            public List<int> Values = new List<int>() { 1 };
        }

        [Fact]
        public void Objects_are_cloned_and_parsed()
        {
            var clone = new Sample() { Name = "x", Values = new List<int>() }.CloneObjectByJson();
            Assert.Equal("x", clone.Name);
            // Values starts as {1} in Sample, so an empty clone shows the list was replaced from
            // JSON, not appended to.
            Assert.Empty(clone.Values);
            Assert.Null(((Sample)null).CloneObjectByJson());

            // Whitespace around the JSON is tolerated, and so is a newline before the XML
            // declaration.
            Assert.Equal("y", "  {\"Name\":\"y\"} ".ParseJSON<Sample>().Name);
            Assert.Equal("z", "\n<?xml version=\"1.0\"?><Sample><Name>z</Name></Sample>".ParseXML<Sample>().Name);
            Assert.True(Directory.Exists(Utilities.ApplicationFolder()));
        }

        [Fact]
        public void Post_runs_the_action_once_on_the_context_after_the_delay()
        {
            var ran = 0;
            var done = new ManualResetEventSlim();
            new SynchronizationContext().Post(TimeSpan.FromMilliseconds(20), () => { ran++; done.Set(); });
            Assert.True(done.Wait(5000));
            // The extra wait would let a second run show up in the count.
            Thread.Sleep(100);
            Assert.Equal(1, ran);
        }
    }
}
