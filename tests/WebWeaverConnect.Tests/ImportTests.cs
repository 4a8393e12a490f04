/*
 * Runs whole syncs of teacher, student and partner lists through ImportForm against a fresh
 * StandIn. Sync writes the list paths and formats into Settings, then runs the form with or
 * without DoImport. Each test then checks three things: the planned Changes, flattened by Planned;
 * the status cells of the form's private grid; and the platform's accounts and mappings, sometimes
 * compared with a snapshot from Held. The expected plans rest on the seed: rows of the lists
 * missing from a plan, such as L1, L2, S1 and class 5a on a first sync, must already match it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseletEditor.Model;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Importer;
using WebWeaverConnect.Properties;
using Xunit;
using static WebWeaverConnect.Forms.ImportForm;

namespace WebWeaverConnect.Tests
{
    public class ImportTests
    {
        private const string D = "@" + StandIn.Domain;
        private static readonly string Teachers = ImporterTests.Csv("ID;Vorname;Nachname", "L1;Bernd;Beispiel", "L2;Clara;Chemie", "L3;Dora;Deutsch");
        private static readonly string Students = ImporterTests.Csv("ID;Vorname;Nachname;Klasse", "S1;Emil;Erster;5a", "S2;Fritz;Fröhlich;6b", "S3;Max;Muster;6b");
        private static readonly string Partners = ImporterTests.Csv("ID;Vorname;Nachname", "P1;Paul;Partner");

        /// <summary>
        /// Both formats are set to 0, and the expected logins such as dora.deutsch depend on that
        /// choice.
        /// </summary>
        public static ImportForm Sync(bool doImport, string teachers, string students, string partners)
        {
            Settings.Default.ImportTeacherPath = teachers;
            Settings.Default.ImportStudentPath = students;
            Settings.Default.ImportPartnerPath = partners;
            Settings.Default.CreateLoginFormat = 0;
            Settings.Default.CreateNameFormat = 0;
            var form = new ImportForm() { Importer = new ExcelImporter(), DoImport = doImport };
            Ui.Run(() => form.run());
            return form;
        }

        private static string Planned(ImportForm form)
        {
            // A class row (type 19) shows its name and other rows show their login. An empty
            // mapping leaves a trailing space, which is why the expected strings hold "D + " |".
            return string.Join("|", form.Changes.Select(c => c.Flag + " " + c.TypeString() + " " + (c.Type == 19 ? c.Name : c.Login) + " " + c.MappingString));
        }

        [Fact]
        public void A_first_sync_creates_the_new_accounts_and_class_mappings()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                ImportForm form = Sync(true, Teachers, Students, Partners);

                // In this plan the class comes first, then the teachers, students and partners in
                // list order.
                Assert.Equal(ADD + " Klasse 6b 6b|" + ADD + " Lehrer dora.deutsch" + D + " |" + ADD + " Schüler fritz.froehlich" + D + " 6b|"
                    + ADD + " Schüler max.muster" + D + " 6b|" + ADD + " Partner paul.partner" + D + " ", Planned(form));
                var accounts = standIn.Platform.Accounts;
                // The id of 6b is given by the platform on adding, so the test looks it up instead
                // of fixing it.
                int mapping6b = standIn.Platform.Mappings.Values.Single(m => (string)m["name"] == "6b").Value<int>("id");
                Assert.Equal(mapping6b, accounts["max.muster" + D].Mapping);
                Assert.Equal("Fritz Fröhlich", accounts["fritz.froehlich" + D].Name);
                Assert.Equal(2, accounts["paul.partner" + D].Type);
                // Row 4 is the partner's row, and column 5 holds each row's result.
                Assert.Equal("OK", Ui.Field<DataGridView>(form, "dataGridImport").Rows[4].Cells[5].Value);
            }
        }

        [Fact]
        public void A_second_sync_renames_moves_and_deletes_exactly_what_changed()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                Sync(true, Teachers, Students, Partners);
                // Against the first lists, L2 is gone, Fritz has a new last name and Max moves
                // from 6b to 5a.
                string teachers = ImporterTests.Csv("ID;Vorname;Nachname", "L1;Bernd;Beispiel", "L3;Dora;Deutsch");
                string students = ImporterTests.Csv("ID;Vorname;Nachname;Klasse", "S1;Emil;Erster;5a", "S2;Fritz;Frisch;6b", "S3;Max;Muster;5a");
                ImportForm form = Sync(true, teachers, students, Partners);

                // A new last name gives a new login, so the rename shows fritz.frisch and the
                // platform no longer needs the old one.
                Assert.Equal(RENAME + " Schüler fritz.frisch" + D + " 6b|" + MOVE + " Schüler max.muster" + D + " 5a|" + DELETE + " Lehrer clara.chemie" + D + " ", Planned(form));
                var accounts = standIn.Platform.Accounts;
                Assert.Equal("Fritz Frisch", accounts["fritz.frisch" + D].Name);
                // Mapping 1 is class 5a in the seed, as the connector test's AddRole also shows.
                Assert.Equal(1, accounts["max.muster" + D].Mapping);
                Assert.False(accounts.ContainsKey("clara.chemie" + D));
                // A read-only run over the same lists finds nothing left to do.
                Assert.Empty(Sync(false, teachers, students, Partners).Changes);
            }
        }

        [Fact]
        public void A_read_only_run_lists_the_changes_and_leaves_the_platform_as_it_was()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                string before = Held(standIn);

                ImportForm form = Sync(false, Teachers, Students, Partners);

                // A read-only run plans the same five changes as a first sync and shows one grid
                // row for each.
                Assert.Equal(5, form.Changes.Count);
                Assert.Equal(5, Ui.Field<DataGridView>(form, "dataGridImport").Rows.Count);
                Assert.Equal(before, Held(standIn));
            }
        }

        [Fact]
        public void A_list_that_cannot_be_read_stops_the_sync_before_any_change()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                string before = Held(standIn);

                // The teacher path points into a folder that does not exist, so that list cannot
                // be read.
                ImportForm form = Sync(true, Path.Combine(Path.GetTempPath(), "fehlt", "lehrer.xlsx"), Students, Partners);

                // The error dialog is answered by Ui's timer, which records its caption.
                Assert.Equal("Fehler", Ui.LastCaption);
                Assert.Empty(form.Changes);
                Assert.Equal(before, Held(standIn));
                // One unreadable list stops the whole run, including the two lists that could be
                // read.
                Assert.EndsWith("Es wurde nichts geändert.", Ui.Field<Label>(form, "labelStatus").Text);
            }
        }

        private static string Held(StandIn standIn)
        {
            // The snapshot holds each person's login, name and mapping plus the number of
            // mappings, so any added, renamed, moved or deleted account or mapping changes it.
            return string.Join("|", standIn.Platform.People.Select(a => a.Login + a.Name + a.Mapping)) + standIn.Platform.Mappings.Count;
        }

        [Fact]
        public void A_dropped_list_deletes_the_accounts_of_its_role_and_unused_classes()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // Empty paths mean that the student and partner lists are dropped.
                ImportForm form = Sync(true, Teachers, "", "");

                Assert.Equal(ADD + " Lehrer dora.deutsch" + D + " |" + DELETE + " Schüler emil.erster" + D + " 5a|" + DELETE + " Klasse 5a 5a", Planned(form));
                Assert.False(standIn.Platform.Accounts.ContainsKey("emil.erster" + D));
                // hans.hausmeister is in none of the lists but must survive the sync.
                Assert.True(standIn.Platform.Accounts.ContainsKey("hans.hausmeister" + D));
                // 5a was the only mapping left, and once its last student is deleted the class
                // goes too.
                Assert.Empty(standIn.Platform.Mappings);
            }
        }

        [Fact]
        public void A_failed_change_shows_the_platforms_error_and_the_others_go_on()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // ID S1 already belongs to a student, so the platform refuses Sam while Uwe, on
                // the next row, is still added.
                ImportForm form = Sync(true, ImporterTests.Csv("ID;Vorname;Nachname", "S1;Sam;Schmidt", "L4;Uwe;Unger"), "", "");

                var grid = Ui.Field<DataGridView>(form, "dataGridImport");
                // The platform's message appears in the row after "Fehler: ".
                Assert.Equal("Fehler: Die ID S1 ist schon vergeben.", grid.Rows[0].Cells[5].Value);
                Assert.Equal("OK", grid.Rows[1].Cells[5].Value);
                Assert.True(standIn.Platform.Accounts.ContainsKey("uwe.unger" + D));
            }
        }

        [Fact]
        public void Without_a_chosen_school_nothing_runs()
        {
            using (var standIn = new StandIn())
            {
                standIn.LogIn();
                // Clearing the selected school makes the sync stop before it plans anything, with
                // an error dialog.
                Settings.Default.SelectedOrgDomain = "";
                Assert.Empty(Sync(true, Teachers, Students, Partners).Changes);
                Assert.Equal("Fehler", Ui.LastCaption);
                Assert.False(standIn.Platform.Accounts.ContainsKey("dora.deutsch" + D));
            }
        }
    }
}
