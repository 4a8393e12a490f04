using System;
using System.Windows.Forms;
using CourseletEditor.Utils;
using WebWeaverConnect.Forms;
using WebWeaverConnect.Properties;

namespace WebWeaverConnect
{
	static class Program
	{
		/// <summary>
		/// Asks once whether this is a private computer, then starts in the main window with a kept
		/// login, else in the login window. The program runs until no window is visible.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (Settings.Default.SettingIsPrivateComputer == 0)
			{
				if (new SelectPrivateForm().ShowDialog() != DialogResult.OK)
				{
					return;
				}
			}

			if (!string.IsNullOrEmpty(Settings.Default.LoginUsername) && !string.IsNullOrEmpty(Settings.Default.LoginToken))
			{
				ShowKeptLogin();
			}
			else
			{
				ShowLogin();
			}
			Application.Run();
		}

		/// <summary>
		/// Opens the main window with the saved login. ExcelMainForm.login() closes it when the
		/// platform refuses the token; the login is then dropped and the login window shows.
		/// </summary>
		public static void ShowKeptLogin()
		{
			LoginData.CurrentUser = Settings.Default.LoginUsername;
			LoginData.CurrentToken = Settings.Default.LoginToken;
			LoginData.CurrentLoginUser = null;

			var form = new ExcelMainForm();
			form.FormClosed += (sender, e) =>
			{
				if (LoginData.CurrentLoginUser == null)
				{
					LoginForm.DropKeptLogin(Settings.Default.LoginUsername);
					ShowLogin();
				}
			};
			form.FormClosed += FormClosed;
			form.Show();
		}

		public static void ShowLogin()
		{
			var form = new LoginForm();
			form.FormClosed += FormClosed;
			form.Show();
		}

		/// <summary>
		/// Ends the program when the closed window was the last visible one.
		/// </summary>
		public static void FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form != sender && form.Visible)
				{
					return;
				}
			}
			Application.ExitThread();
		}
	}
}
