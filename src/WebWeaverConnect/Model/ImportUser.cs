using CourseletEditor.Model;

namespace WebWeaverConnect.Model
{
	/// <summary>
	/// One person of an imported list. Type is the role: 0 Lehrer, 1 Schüler, 2 Partner.
	/// </summary>
	public class ImportUser
	{
		public string Uid;
		public string Firstname;
		public string Lastname;
		public int Type;

		/// <summary>
		/// The class by name; its Id is the platform's mapping once known. Null without a class.
		/// </summary>
		public Mapping Class;
	}
}
