using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CourseletEditor.Model;
using ExcelDataReader;
using WebWeaverConnect.Model;

namespace WebWeaverConnect.Importer
{
	/// <summary>
	/// Reads a list of people from an Excel (.xls, .xlsx) or CSV file (UTF-8, comma or semicolon)
	/// with the columns ID, Vorname, Nachname, Klasse.
	/// </summary>
	public class ExcelImporter
	{
		/// <summary>
		/// Whether the last file could not be read.
		/// </summary>
		public bool ReadFailed;

		/// <summary>
		/// The first row holds the column names and is skipped, as are empty rows. A file that
		/// cannot be read is reported in a message box, gives an empty list and sets ReadFailed.
		/// </summary>
		public List<ImportUser> usersForFile(string path, int type)
		{
			List<ImportUser> users = new List<ImportUser>();
			ReadFailed = false;
			try
			{
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (IExcelDataReader reader = path.EndsWith(".csv", StringComparison.OrdinalIgnoreCase)
					? ExcelReaderFactory.CreateCsvReader(stream, new ExcelReaderConfiguration() { FallbackEncoding = Encoding.UTF8 })
					: ExcelReaderFactory.CreateReader(stream))
				{
					bool header = true;
					while (reader.Read())
					{
						if (header)
						{
							header = false;
							continue;
						}
						string uid = cell(reader, 0);
						string firstname = cell(reader, 1);
						string lastname = cell(reader, 2);
						string className = cell(reader, 3);
						if (uid.Equals("") && firstname.Equals("") && lastname.Equals("") && className.Equals(""))
						{
							continue;
						}
						users.Add(new ImportUser()
						{
							Uid = uid,
							Firstname = firstname,
							Lastname = lastname,
							Type = type,
							Class = className.Equals("") ? null : new Mapping() { Name = className }
						});
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Die Datei \"" + path + "\" konnte nicht gelesen werden: " + e.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				users.Clear();
				ReadFailed = true;
			}
			return users;
		}

		private static string cell(IExcelDataReader reader, int column)
		{
			if (column >= reader.FieldCount)
			{
				return "";
			}
			object value = reader.GetValue(column);
			return value == null ? "" : value.ToString().Trim();
		}
	}
}
