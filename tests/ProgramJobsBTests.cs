/*
 * Covers user account files: saving, loading, deleting, reporting settings a file lacks, pattern
 * files and the account table built from a folder. The helpers use reflection to reach mainForm's
 * private parts. Call invokes a private method, User reads the first item of the private user
 * store, Reg reads one register of a group by its property name, and Log returns the log box text.
 * Each test opens the main form and closes it in finally.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelneTor;
using Xunit;
using Zendelia.hide;
using Zendelia.Register;

namespace Tests
{
	/// <summary>
	/// Jobs 3-6: user files made, loaded, edited and deleted as mainForm does after its dialogs.
	/// </summary>
	[Collection("App")]
	public class ProgramJobsBTests
	{
		/// <summary>
		/// A member that is not a private instance member makes GetMethod or GetField return null,
		/// and the next call then throws NullReferenceException.
		/// </summary>
		const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Exceptions thrown inside the method arrive wrapped in TargetInvocationException.
		/// </summary>
		internal static object Call(mainForm f, string name, params object[] args)
		{
			return typeof(mainForm).GetMethod(name, Priv).Invoke(f, args);
		}

		// The user info UserForm edits: Items[0] of mainForm's user store.
		internal static UserInfo User(mainForm f)
		{
			return (UserInfo)((XmlHelp)typeof(mainForm).GetField("userXml", Priv).GetValue(f)).Items[0];
		}

		/// <summary>
		/// Registers are public properties on the group's runtime type, so the name must match a
		/// property exactly.
		/// </summary>
		internal static REGbase Reg(RegBaseClass group, string name)
		{
			return (REGbase)group.GetType().GetProperty(name).GetValue(group, null);
		}

		internal static string Log(mainForm f)
		{
			return f.Controls.Find("rtBoxLog", true)[0].Text;
		}

		[Fact]
		public void UserFileIsSavedLoadedAndDeleted()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				UserInfo u = User(f);
				u.Accont = 12; // as UserForm's OK, then saveUser
				u.UserName = "Alice";
				u.UserDesc = "Gate 1234";
				// 0x22 differs from the factory value 0x11, so the load below shows that the file
				// carried it.
				Reg(f.regs[0], "AlarmCode1").Val = 0x22;
				Call(f, "saveUser");
				// The file name is a fixed prefix, the account padded to four digits and ".xacc",
				// so account 12 gives 0012.
				Assert.True(File.Exists(Path.Combine(dir, "RenteLio0012.xacc")));
				// The account table is indexed by account number and holds 1 where an own file
				// exists.
				Assert.Equal(1, UserForm.GetUserAcconts(SetsAppl.XML.UserFilePath, null)[12]);
				Assert.Equal(new[] { "0012 - Alice" }, UserForm.GetUserNames(dir, true));

				// Both values are changed before the load so that the load must visibly restore
				// them.
				u.UserName = "";
				Reg(f.regs[0], "AlarmCode1").Val = 0x11;
				Call(f, "loadUser", 12);
				Assert.Equal(new object[] { "Alice", "Gate 1234", 0x22u },
					new object[] { u.UserName, u.UserDesc, Reg(f.regs[0], "AlarmCode1").Val });
				Assert.Contains("User 0012 loaded.", Log(f));

				File.Delete(SetsAppl.XML.GetUserFileName(12)); // as menuUserDelete
				Assert.Equal(0, UserForm.GetUserAcconts(SetsAppl.XML.UserFilePath, null)[12]);
				// A missing file is reported in the log instead of throwing.
				Call(f, "loadUser", 12);
				Assert.Contains("User file 0012 not found.", Log(f));
			}
			finally { f.Close(); }
		}

		[Fact]
		public void LoadListsTheSettingsTheFileLacked()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				User(f).Accont = 5;
				Call(f, "saveUser");
				string file = SetsAppl.XML.GetUserFileName(5);
				// Every line naming TamperZone is removed, so that register is absent when the
				// file is loaded.
				File.WriteAllLines(file, File.ReadAllLines(file).Where(l => !l.Contains("\"TamperZone\"")).ToArray());
				Call(f, "loadUser", 5);
				string name = f.regs[0].Loc("Name_TamperZone");
				// Only group 0 reports a missing setting, given by its localized name.
				Assert.Equal(new[] { name }, f.regs[0].GetNotNames(true, false));
				Assert.Empty(f.regs[1].GetNotNames(true, false));
				// loadUser opens a status window that lists the missing names under the first tree
				// node.
				RegUpdateStatus st = Application.OpenForms.OfType<RegUpdateStatus>().Single();
				Assert.Equal("Settings not found in the source", st.Text);
				Assert.Equal(name, st.Controls.OfType<TreeView>().Single().Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
				st.Close();
			}
			finally { f.Close(); }
		}

		[Fact]
		public void PatternRoundTripAndDefaultsOnlyLoadThenReset()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				Reg(f.regs[0], "AlarmCode1").Val = 0x22;
				string patt = Path.Combine(dir, "p.xpatt");
				RegEditForm.savePattern(f.regs, patt); // "Save pattern" in RegEditForm

				// The groups are cloned, so f.regs keeps its values while the copies are reset and
				// loaded.
				RegBaseClass[] all = f.regs.Select(r => (RegBaseClass)r.Clone()).ToArray();
				all[0].AllRestoreAbsDef(true); // factory defaults: 0x11
				RegEditForm.loadPattern(all, patt, true);
				Assert.Equal(0x22u, Reg(all[0], "AlarmCode1").Val);

				RegBaseClass[] defs = f.regs.Select(r => (RegBaseClass)r.Clone()).ToArray();
				defs[0].AllRestoreAbsDef(true);
				// Passing false loads only the defaults, so Val stays 0x11 and DefVal becomes
				// 0x22.
				RegEditForm.loadPattern(defs, patt, false); // defaults only: the value stays
				Assert.Equal(new[] { 0x11u, 0x22u }, new[] { Reg(defs[0], "AlarmCode1").Val, Reg(defs[0], "AlarmCode1").DefVal });
				defs[0].AllReset(); // the editor's reset takes the pattern's default
				Assert.Equal(0x22u, Reg(defs[0], "AlarmCode1").Val);
			}
			finally { f.Close(); }
		}

		[Fact]
		public void AccountTableMarksOwnAndForeignFilesOnly()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rlm-" + Path.GetRandomFileName());
			Assert.Equal(0, UserForm.GetUserAcconts(dir, null).Sum()); // a missing folder is made
			foreach (string n in new[] { "RenteLio0007.xacc", "Other0008.xacc", "RenteLio0000.xacc", "Ren.xacc", "RenteLio0009.txt" })
				File.WriteAllText(Path.Combine(dir, n), "");
			int[] t = UserForm.GetUserAcconts(dir, null);
			// An own file counts 1 at its account, and another prefix counts 2. Account 0, a name
			// too short to hold a number and another extension add nothing, so the sum is 3.
			Assert.Equal(new[] { 1, 2, 3 }, new[] { t[7], t[8], t.Sum() });
		}
	}
}
