/*
 * Checks the list importer and its preview window. Csv writes the given lines to a new temporary
 * file. Read passes a path and a type to ExcelImporter.usersForFile and flattens the returned
 * users into one string, so that each fact can compare a whole list, or the preview grid, with one
 * expected value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Importer;
using WebWeaverConnect.Model;
using Xunit;

namespace WebWeaverConnect.Tests
{
    public class ImporterTests
    {
        public static string Csv(params string[] lines)
        {
            // A new Guid for each call keeps the files of separate facts apart; nothing here
            // deletes them afterwards.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // UTF8Encoding(false) writes UTF-8 without a byte-order mark, so the file starts
            // directly with the first header cell.
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
            return path;
        }

        private static string Read(string path, int type = 1)
        {
            List<ImportUser> users = Ui.Run(() => new ExcelImporter().usersForFile(path, type));
            // Each user becomes "Uid,Firstname,Lastname,Type,Class", with "-" for a null Class,
            // and the users are joined by "|", so one Assert.Equal checks both the order and every
            // field.
            return string.Join("|", users.Select(u => u.Uid + "," + u.Firstname + "," + u.Lastname + "," + u.Type + "," + (u.Class == null ? "-" : u.Class.Name)));
        }

        [Fact]
        public void Lists_are_read_from_csv_with_semicolons_or_commas_and_from_xlsx()
        {
            // The row ";;;" gives no user, and the empty last cell of Lena's row gives a null
            // Class, shown as "-".
            Assert.Equal("1,Jörg,Müller,1,7c|2,Lena,Lang,1,-", Read(Csv("ID;Vorname;Nachname;Klasse", "1;Jörg;Müller;7c", ";;;", "2;Lena;Lang;")));
            Assert.Equal("1,Jörg,Müller,0,-", Read(Csv("ID,Vorname,Nachname", "1,Jörg,Müller", ""), 0));
            Assert.Equal("101,Jörg,Müller,1,7c|102,Lena,Lang,1,-", Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "schueler.xlsx")));
        }

        [Fact]
        public void A_file_that_cannot_be_read_gives_a_message_and_an_empty_list()
        {
            Assert.Equal("", Read(Path.Combine(Path.GetTempPath(), "fehlt.csv")));
            Assert.Equal("Fehler", Ui.LastCaption);
        }

        [Fact]
        public void The_preview_shows_the_first_ten_people()
        {
            string path = Csv(new[] { "ID;Vorname;Nachname;Klasse" }.Concat(Enumerable.Range(1, 12).Select(i => i + ";Vor" + i + ";Nach" + i + ";5a")).ToArray());
            using (var form = new PreviewForm() { FilePath = path })
            {
                Ui.Run(form.Show);
                var grid = Ui.Field<DataGridView>(form, "dataGridImport");
                Assert.Equal(10, grid.Rows.Count);
                Assert.Equal(new object[] { "10", "Vor10", "Nach10", "5a" }, grid.Rows[9].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }
    }
}
