/*
 * Exercises system profiles, the edit password, edit-mode menus and log filtering by driving the
 * real main form, setup form and login form. Most tests open the main form through AppMain.Open,
 * which also returns the folder the run works in, and close it in a finally block. Find and Item
 * locate controls and menu items by name. Login runs the login dialog without a modal loop and
 * hands back its hash. The tests that change Settings.Default put the values back and save them,
 * because the "App" collection shares those settings.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelneTor;
using MelneTor.Properties;
using Xunit;
using Zendelia.Control;
using Zendelia.hide;

namespace Tests
{
	/// <summary>
	/// Jobs 2, 8, 9 and 10: system profiles, the edit password, edit mode menus and the log filters.
	/// </summary>
	[Collection("App")]
	public class ProgramJobsATests
	{
		// A valid system code (ClientID 77) and the same code with its last character changed.
		const string Code77 = "AUc+ UZdx o1bH", BadCode = "AUc+ UZdx o1bG";

		/// <summary>
		/// Controls.Find with true searches every nested child. If the name is missing, [0] throws
		/// IndexOutOfRangeException, and a control of another type fails the cast.
		/// </summary>
		static T Find<T>(Control c, string name) where T : Control
		{
			return (T)c.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Each top-level item is appended after its own drop-down items, so one flat sequence
		/// covers both levels. First throws InvalidOperationException when no item has the name.
		/// </summary>
		static ToolStripItem Item(mainForm f, string name)
		{
			// Mono's Items.Find does not look into drop-downs; menu items sit two levels deep.
			return f.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
				.SelectMany(m => m.DropDownItems.Cast<ToolStripItem>().Concat(new[] { m })).First(i => i.Name == name);
		}

		/// <summary>
		/// A null cryptPass is used when a new hash is made, and a stored hash is used to check a
		/// password. Single demands exactly one text box on the form. Show instead of ShowDialog
		/// lets PerformClick run the accept handler right away.
		/// </summary>
		static string Login(string cryptPass, string pass)
		{
			LoginForm l = new LoginForm(cryptPass);
			l.Controls.OfType<TextBox>().Single().Text = pass;
			l.Show();
			((Button)l.AcceptButton).PerformClick();
			l.Close();
			// Any result other than OK gives null, so callers can tell a rejected password from an
			// accepted one.
			return l.DialogResult == DialogResult.OK ? l.Crypt : null;
		}

		[Fact]
		public void Profiles_SavedLoadedAndComboSelectsCurrent()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				// Both system IDs come from the same valid code, and the profile points at this
				// run's folder.
				SysProfil p = new SysProfil("Branch") { SysPath = dir, SystemID1 = new SystemID(Code77) };
				p.SystemID2 = p.SystemID1;
				SetupForm.SysProfils.Add(p);
				// The save and reload replace the list's entries with objects read back from
				// storage, so the current profile below is a copy and not p itself.
				SetupForm.SaveSysProfils();
				SetupForm.LoadSysProfils();
				// As mainForm.inicProfil after the profile dialog.
				ToolStripComboBox combo = (ToolStripComboBox)Item(f, "menuSetupComboBoxProfil");
				Assert.True(SetupForm.FillComboBox(combo.ComboBox, true));
				// Index 1 is the entry after the profile that was already listed. Selecting it
				// switches the current profile, the window title and the user file folder.
				combo.SelectedIndex = 1;
				Assert.Equal("RenteLio Magic   [Branch]", f.Text);
				Assert.NotSame(p, SetupForm.CurrentSysProfil);
				Assert.Equal(77, SetupForm.CurrentSysProfil.SystemID1.ClientID);
				// The user file path carries a trailing backslash after the folder.
				Assert.Equal(dir + @"\", SetsAppl.XML.UserFilePath);
			}
			finally { f.Close(); }
		}

		[Fact]
		public void ProfileAdd_RejectsEmptyNameBadCodeAndUsedName_CancelDropsNew()
		{
			string dir;
			// Opening and closing once prepares the folder and the profile list before the setup
			// form is built.
			AppMain.Open(out dir).Close();
			SetupForm s = new SetupForm();
			s.Show();
			Find<TextBox>(s, "textBoxSysPath").Text = dir;
			Find<TextBox>(s, "textBoxSysCode1").Text = BadCode;
			// add is reached by the Add button only after a key typed in the name box.
			MethodInfo add = typeof(SetupForm).GetMethod("add", BindingFlags.NonPublic | BindingFlags.Instance);
			// An empty name is refused.
			Assert.Null(add.Invoke(s, new object[] { "" }));
			// Here the name is valid but the system code is bad, so this call is also refused.
			Assert.Null(add.Invoke(s, new object[] { "New" }));
			Find<TextBox>(s, "textBoxSysCode1").Text = Code77;
			Assert.NotNull(add.Invoke(s, new object[] { "New" }));
			// The same name a second time is refused.
			Assert.Null(add.Invoke(s, new object[] { "New" }));
			// The list now holds the existing profile plus "New".
			Assert.Equal(2, SetupForm.SysProfils.Count);
			// Cancel drops the profile that was added, and only the original one remains.
			Find<Button>(s, "buttonCancel").PerformClick();
			s.Close();
			Assert.Equal("Test profile", SetupForm.SysProfils.Single().Name);
		}

		[Fact]
		public void Password_HashKeptInSettingsThroughMainFormAndChecked()
		{
			// With no stored hash, the login dialog turns "secret" into a new hash.
			string hash = Login(null, "secret");
			Settings.Default.EditPassword = hash;
			string dir;
			mainForm f = AppMain.Open(out dir);
			// The setting is cleared after the form has loaded it, so the assert can only pass if
			// Close writes the form's copy back.
			Settings.Default.EditPassword = "";
			f.Close(); // saveSettings writes back the password loadSettings took
			try
			{
				Assert.Equal(hash, Settings.Default.EditPassword);
				// Checking the same password against the stored hash gives the same hash back.
				Assert.Equal(hash, Login(Settings.Default.EditPassword, "secret"));
			}
			finally { Settings.Default.EditPassword = ""; Settings.Default.Save(); }
		}

		[Fact]
		public void EditEnable_MenuItemsFollowTheirETagsPAndL()
		{
			Settings.Default.EditPassword = ""; // no password: edit mode without a login
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				ToolStripMenuItem setup = (ToolStripMenuItem)Item(f, "menuSetup");
				// Four plain items carry each tag kind, so the enable rules can be read from one
				// array.
				string[] tags = { "E", "P", "EP", "L" };
				ToolStripItem[] items = tags.Select(t => setup.DropDownItems.Add(t)).ToArray();
				for (int i = 0; i < tags.Length; i++) items[i].Tag = tags[i];
				ToolStripMenuItem editEnable = (ToolStripMenuItem)Item(f, "menuSetupEditEnable");
				// In edit mode, items tagged E and P are enabled and the one tagged L stays
				// disabled. Outside edit mode only P remains enabled.
				editEnable.PerformClick();
				Assert.True(editEnable.Checked);
				Assert.Equal(new[] { true, true, true, false }, items.Select(i => i.Enabled));
				Assert.True(Item(f, "menuSetupEditProfil").Enabled);
				editEnable.PerformClick();
				Assert.False(editEnable.Checked);
				Assert.Equal(new[] { false, true, false, false }, items.Select(i => i.Enabled));
				Assert.False(Item(f, "menuLogClear").Enabled);
			}
			finally { f.Close(); }
		}

		[Fact]
		public void Log_SettingsFilterMessagesAndWarningsNeverErrors()
		{
			// Message logging is turned off before the form loads its settings.
			Settings.Default.LogMsg = false;
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				RichTextBox rt = Find<RichTextBox>(f, "rtBoxLog");
				// The length is recorded first so that only the text this test adds is checked.
				int n = rt.Text.Length;
				f.log.Add(LogMode.Msg, "m1");
				f.log.Add(LogMode.Warn, "w{0}", "1");
				// Warnings are switched off at run time, so w1 appears and w2 does not. The error
				// e1 appears even with both filters off.
				f.log.LogWarn = false;
				f.log.Add(LogMode.Warn, "w2");
				f.log.Add(LogMode.Err, "e1");
				string added = rt.Text.Substring(n);
				Assert.DoesNotContain("m1", added);
				Assert.Contains("w1", added);
				Assert.DoesNotContain("w2", added);
				Assert.Contains("e1", added);
			}
			finally { f.Close(); Settings.Default.LogMsg = Settings.Default.LogWarn = true; Settings.Default.Save(); }
		}
	}
}
