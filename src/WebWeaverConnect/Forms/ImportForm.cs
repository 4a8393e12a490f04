/*
 * Builds a change plan that brings the school's accounts and class mappings on the platform in
 * line with the teacher, student and partner lists, shows it in the grid and, when DoImport is
 * set, applies it. Loading the form runs run, which finds the school, reads the lists and the
 * platform users, then calls plan, fillTable and, if DoImport is set, execute. plan fills Changes
 * in the order execute must follow: new classes, then each person's add, move and rename, then
 * account deletions, then class deletions. classIds is shared between plan and apply, so classes
 * created during a run can be given to users later in that same run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CourseletEditor.Model;
using CourseletEditor.Utils;
using Newtonsoft.Json.Linq;
using WebWeaverConnect.Importer;
using WebWeaverConnect.Model;
using WWUserSync.Model;
using WWUserSync.WebService;

namespace WebWeaverConnect.Forms
{
    /// <summary>
    /// Compares the three lists with the school's accounts on the platform and lists the changes;
    /// with DoImport it carries them out and writes a log of the run.
    /// </summary>
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Reads the lists; run calls it once for each path that is set, so it must be assigned
        /// before the form loads.
        /// </summary>
        public ExcelImporter Importer;
        /// <summary>
        /// False only shows the plan; true also applies it and writes a log.
        /// </summary>
        public bool DoImport = false;

        /// <summary>
        /// A planned change is a Role whose Flag holds its kind; a class mapping is a Role of
        /// type 19 (Klasse) whose Mapping holds its id.
        /// </summary>
        internal const int ADD = 0, RENAME = 1, MOVE = 2, DELETE = 3;
        /// <summary>
        /// Indexed by the ADD, RENAME, MOVE and DELETE constants, for the grid, the status summary
        /// and the log.
        /// </summary>
        private static readonly string[] actionNames = { "Anlegen", "Umbenennen", "Klasse ändern", "Löschen" };
        private const int CLASS = 19;

        /// <summary>
        /// Filled by plan; grid row i shows Changes[i], and execute relies on that when it writes
        /// each result.
        /// </summary>
        internal List<Role> Changes = new List<Role>();
        private string domain;
        /// <summary>
        /// Login of the school group; every platform call in run and apply is addressed by it.
        /// </summary>
        private string school;
        /// <summary>
        /// Class name to mapping id: plan loads the existing classes and apply adds the ids of
        /// classes it creates, so users added or moved later in the same run find them.
        /// </summary>
        private Dictionary<string, int> classIds = new Dictionary<string, int>();

        public ImportForm()
        {
            InitializeComponent();
        }

        private async void ImportForm_Load(object sender, EventArgs e)
        {
            await run();
        }

        /// <summary>
        /// The school is the organisation of the domain chosen in the main window.
        /// </summary>
        internal async Task run()
        {
            domain = PropertiesHelper.getSettings().SelectedOrgDomain;
            // The school is the group of type 16 whose login ends in "@" plus the domain; with no
            // logged-in user this is null as well.
            Group organisation = LoginData.CurrentLoginUser?.Groups.Find(g => g.Type == 16 && g.Login.EndsWith("@" + domain));
            if (string.IsNullOrEmpty(domain) || organisation == null)
            {
                MessageBox.Show("Bitte wählen Sie im Hauptfenster die Schule aus.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }
            school = organisation.Login;

            string[] paths = { PropertiesHelper.getSettings().ImportTeacherPath, PropertiesHelper.getSettings().ImportStudentPath, PropertiesHelper.getSettings().ImportPartnerPath };
            var lists = new List<ImportUser>[paths.Length];
            // The list index is the role type: 0 teachers, 1 students, 2 partners, matched against
            // account.Type in plan.
            for (int type = 0; type < paths.Length; type++)
            {
                // An unset path gives an empty list, so plan marks every imported account of that
                // role for deletion.
                lists[type] = string.IsNullOrEmpty(paths[type]) ? new List<ImportUser>() : Importer.usersForFile(paths[type], type);
                // Planned as empty, a list that is set but can't be read would delete its role's accounts.
                if (!string.IsNullOrEmpty(paths[type]) && Importer.ReadFailed)
                {
                    labelStatus.Text = "Die Liste \"" + paths[type] + "\" konnte nicht gelesen werden. Es wurde nichts geändert.";
                    buttonDone.Enabled = true;
                    return;
                }
            }

            labelStatus.Text = "Benutzer der Plattform werden gelesen ...";
            progressBar.Style = ProgressBarStyle.Marquee;
            // The callback shows the offset it is passed while users are fetched.
            JArray users = await SyncApiConnector.GetUsers(school, offset => labelStatus.Text = "Benutzer der Plattform werden gelesen: " + offset);
            List<UserMapping> mappings = await SyncApiConnector.GetUserMappings(school);
            progressBar.Style = ProgressBarStyle.Blocks;
            if (users == null || mappings == null)
            {
                labelStatus.Text = "Die Benutzer der Plattform konnten nicht gelesen werden.";
                buttonDone.Enabled = true;
                return;
            }

            // Platform users are wrapped as Role objects so plan can compare them with the lists.
            plan(lists, users.Select(user => new Role((JObject)user)).ToList(), mappings);
            fillTable();
            if (DoImport)
            {
                await execute();
            }
            buttonDone.Enabled = true;
        }

        private void plan(List<ImportUser>[] lists, List<Role> accounts, List<UserMapping> mappings)
        {
            Changes.Clear();
            var mappingNames = new Dictionary<int, string>();
            foreach (UserMapping mapping in mappings)
            {
                mappingNames[mapping.Id] = mapping.Name;
                if ("class".Equals(mapping.GroupType))
                {
                    classIds[mapping.Name] = mapping.Id;
                }
            }
            // Every login on the platform, compared case-insensitively; uniqueLogin adds each
            // login it hands out, so two people in one run never get the same one.
            var taken = new HashSet<string>(accounts.Select(account => account.Login), StringComparer.OrdinalIgnoreCase);
            // A role's imported accounts are those of its type with a uid.
            var imported = accounts.Where(account => account.Type >= 0 && account.Type < lists.Length && !string.IsNullOrEmpty(account.ForeignId)).ToList();
            var people = lists.SelectMany(list => list).ToList();
            // Sorted and without duplicates, so each new class is added once and in name order; it
            // also decides which classes are deleted.
            var classes = new SortedSet<string>(people.Where(person => person.Class != null).Select(person => person.Class.Name));

            foreach (string className in classes.Where(name => !classIds.ContainsKey(name)))
            {
                // Class additions come first, so apply records their ids in classIds before any
                // user of that class is added or moved.
                Changes.Add(new Role() { Flag = ADD, Type = CLASS, Name = className, MappingString = className });
            }

            foreach (ImportUser person in people)
            {
                // CreateNameFormat 1 gives "Lastname, Firstname", any other value "Firstname
                // Lastname"; switching the format therefore renames every matched account.
                string name = PropertiesHelper.getSettings().CreateNameFormat == 1 ? person.Lastname + ", " + person.Firstname : person.Firstname + " " + person.Lastname;
                string className = person.Class?.Name ?? "";
                // Matched by role type and uid: a person whose uid moves to another list gets an
                // ADD in the new role and a DELETE of the old account.
                Role account = imported.Find(a => a.Type == person.Type && a.ForeignId.Equals(person.Uid));
                if (account == null)
                {
                    Changes.Add(new Role() { Flag = ADD, Type = person.Type, Name = name, Login = uniqueLogin(person, null, taken), ForeignId = person.Uid, MappingString = className });
                    continue;
                }
                // The class changes first: it is addressed by the login that a rename replaces.
                string currentClass = mappingNames.TryGetValue(account.Mapping, out string mappingName) ? mappingName : "";
                if (!currentClass.Equals(className))
                {
                    Changes.Add(new Role() { Flag = MOVE, Type = person.Type, Name = account.Name, Login = account.Login, ForeignId = person.Uid, MappingString = className });
                }
                if (!name.Equals(account.Name))
                {
                    // The account's own login counts as free, so a rename keeps it when
                    // uniqueLogin yields it again; LoginUnchanged records that case.
                    string login = uniqueLogin(person, account.Login, taken);
                    Changes.Add(new Role() { Flag = RENAME, Type = person.Type, Name = name, Login = login, ForeignId = person.Uid, MappingString = className, LoginUnchanged = login.Equals(account.Login, StringComparison.OrdinalIgnoreCase) });
                }
            }

            // lists[a.Type] is in range because imported only holds types below lists.Length; an
            // account is deleted when its uid is missing from its own role's list.
            foreach (Role account in imported.Where(a => !lists[a.Type].Any(person => person.Uid.Equals(a.ForeignId))))
            {
                Changes.Add(new Role() { Flag = DELETE, Type = account.Type, Name = account.Name, Login = account.Login, ForeignId = account.ForeignId, MappingString = mappingNames.TryGetValue(account.Mapping, out string className) ? className : "" });
            }

            // Class deletions come last, after users have been moved or deleted; a class is
            // deleted when no person in any list names it.
            foreach (UserMapping mapping in mappings.Where(m => "class".Equals(m.GroupType) && !classes.Contains(m.Name)))
            {
                Changes.Add(new Role() { Flag = DELETE, Type = CLASS, Name = mapping.Name, Mapping = mapping.Id, MappingString = mapping.Name });
            }
        }

        /// <summary>
        /// "vorname.nachname@domain", or "nachname.vorname" as the saved convention says, with a
        /// number from 2 on where the login is taken. The account's own login counts as free.
        /// </summary>
        private string uniqueLogin(ImportUser person, string ownLogin, HashSet<string> taken)
        {
            // CreateLoginFormat 1 puts the last name first, any other value the first name.
            string login = PropertiesHelper.getSettings().CreateLoginFormat == 1 ? Utilities.loginForName(person.Lastname, person.Firstname) : Utilities.loginForName(person.Firstname, person.Lastname);
            string candidate = login + "@" + domain;
            // For a base login x and domain d, x@d is tried first, then x2@d, x3@d and so on until
            // one is free; the loop also stops at the account's own login, compared without case.
            for (int number = 2; taken.Contains(candidate) && !candidate.Equals(ownLogin, StringComparison.OrdinalIgnoreCase); number++)
            {
                candidate = login + number + "@" + domain;
            }
            taken.Add(candidate);
            return candidate;
        }

        private void fillTable()
        {
            dataGridImport.Rows.Clear();
            foreach (Role change in Changes)
            {
                dataGridImport.Rows.Add(actionNames[change.Flag], change.TypeString(), change.Name, change.Login, change.MappingString);
            }
            // The summary counts changes per kind in the order of the constants, for example
            // "Anlegen: 3, Löschen: 1"; class changes and user changes share one count.
            labelStatus.Text = Changes.Count == 0 ? "Keine Änderungen." : string.Join(", ", Changes.GroupBy(change => change.Flag).OrderBy(group => group.Key).Select(group => actionNames[group.Key] + ": " + group.Count()));
        }

        private async Task execute()
        {
            progressBar.Maximum = Math.Max(Changes.Count, 1);
            var log = new List<string>() { "Synchronisation vom " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " (" + domain + ")" };
            int failed = 0;
            // A failed change does not stop the run; every change is tried in plan order.
            for (int i = 0; i < Changes.Count; i++)
            {
                Role change = Changes[i];
                // ErrorString is read right after this change's call, before the next call is
                // made.
                string result = await apply(change) ? "OK" : "Fehler: " + SyncApiConnector.ErrorString;
                if (!result.Equals("OK"))
                {
                    failed++;
                }
                // Column 5 is Ergebnis; index i matches because fillTable added one row per change
                // in the same order.
                dataGridImport.Rows[i].Cells[5].Value = result;
                log.Add(string.Join("\t", actionNames[change.Flag], change.TypeString(), change.Name, change.Login, change.MappingString, result));
                progressBar.Value = i + 1;
            }
            labelStatus.Text = "Synchronisation abgeschlossen: " + (Changes.Count - failed) + " erfolgreich, " + failed + " fehlgeschlagen.";
            log.Add(labelStatus.Text);
            // The log file is named by the current time in LogListForm's date format and placed in
            // its log folder.
            File.WriteAllLines(Path.Combine(LogListForm.LogFolder(), DateTime.Now.ToString(LogListForm.LogDateFormat) + ".log"), log);
        }

        private async Task<bool> apply(Role change)
        {
            if (change.Type == CLASS)
            {
                if (change.Flag == DELETE)
                {
                    return await SyncApiConnector.DeleteMapping(school, new UserMapping() { Id = change.Mapping });
                }
                // The new id goes into classIds for later changes of that class; an id of 0 counts
                // as a failure.
                int id = await SyncApiConnector.AddMapping(school, new UserMapping() { Name = change.Name, GroupType = "class" });
                classIds[change.Name] = id;
                return id != 0;
            }
            // A name not in classIds, the empty name included, leaves mapping at 0.
            classIds.TryGetValue(change.MappingString, out int mapping);
            switch (change.Flag)
            {
                case ADD:
                    // The role type is sent as its number in text.
                    return await SyncApiConnector.AddRole(school, change.Login, change.Name, change.ForeignId, change.Type.ToString(), null, mapping);
                case RENAME:
                    // change.Login is the login plan chose for the new name; mapping 0 is passed,
                    // and class changes go through their own MOVE.
                    return await SyncApiConnector.ChangeRole(school, change.Login, change.Name, change.ForeignId, null, null, 0);
                case MOVE:
                    // The account is addressed by its current login; -1 is passed where the person
                    // has no class, else the class id.
                    return await SyncApiConnector.ChangeRole(school, null, null, change.ForeignId, null, change.Login, change.MappingString.Equals("") ? -1 : mapping);
                default:
                    // Only DELETE reaches this branch, as plan creates no other kinds.
                    return await SyncApiConnector.DeleteUser(change.Login, school);
            }
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDone_MouseEnter(object sender, EventArgs e)
        {
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 108, 184);
        }

        private void buttonDone_MouseLeave(object sender, EventArgs e)
        {
            this.buttonDone.BackColor = System.Drawing.Color.FromArgb(0, 160, 253);
        }
    }
}
