using System;
using System.IO;
using System.Threading;
using Xunit;
using Zendelia.Resource;

namespace Tests
{
	/// <summary>
	/// Every test class runs in this collection, so the program's texts are loaded once, before any
	/// test, as Program.Main does (a lookup with a missing text file would open an error box).
	/// </summary>
	[CollectionDefinition("App")]
	public class AppCollection : ICollectionFixture<AppTexts> { }

	public class AppTexts
	{
		public static readonly string LngPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lng") + Path.DirectorySeparatorChar;

		public AppTexts()
		{
			LocalizeHelp.InicResource("MelneTor", LngPath);
			// Every main window loads its news feed on a pool thread, which waits for the network here.
			ThreadPool.SetMinThreads(32, 32);
		}
	}
}
