using System.Collections.Generic;
using System.IO;
using MelneTor;
using Xunit;
using Zendelia.hide;

namespace Tests
{
	/// <summary>
	/// The main window as Program.Main shows it to a user who has chosen a language and saved one
	/// system profile whose user files go to a fresh folder.
	/// </summary>
	internal static class AppMain
	{
		internal static mainForm Open(out string userDir)
		{
			userDir = Path.Combine(Path.GetTempPath(), "rlm-" + Path.GetRandomFileName());
			Directory.CreateDirectory(userDir);
			Directory.CreateDirectory(SpecFolders.GetFullPathUserData(null)); // as mainForm's constructor, for a fresh HOME
			MelneTor.Properties.Settings.Default.Language = "en-US";
			SysProfil p = new SysProfil("Test profile");
			p.SysPath = userDir;
			// Sys, frequency 0x1234, options 3, ClientIDs 9 and 8, then the check bytes.
			p.SystemID1 = new SystemID(new byte[] { 1, 0x34, 0x12, 3, 0, 9, 0, 0, 0 });
			p.SystemID2 = new SystemID(new byte[] { 2, 0x34, 0x12, 3, 0, 8, 0, 0, 0 });
			p.UserKey1 = 0x0506;
			p.UserKey2 = 0x0708;
			SetupForm.SysProfils = new List<SysProfil> { p };
			SetupForm.SaveSysProfils();
			mainForm f = new mainForm();
			f.Show();
			return f;
		}
	}

	[Collection("App")]
	public class StartTests
	{
		[Fact]
		public void MainWindowShowsProfileAndRegisterGroups()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				Assert.Equal("RenteLio Magic   [Test profile]", f.Text);
				Assert.Equal(5, f.regs.Length);
				Assert.IsType<CIDevent>(f.regs[0]);
			}
			finally { f.Close(); }
		}
	}
}
