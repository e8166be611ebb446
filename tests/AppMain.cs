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
			p.SystemID1 = new SystemID();
			p.SystemID2 = new SystemID();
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
