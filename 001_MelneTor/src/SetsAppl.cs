using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.Serialization;
using Zendelia.hide;

namespace MelneTor
{
	// ==========================================================================================
	// Usefull path name
	// ==========================================================================================
	public class SetsAppl
	{
		public static int FileVersion = 200;
		public static string TitleText = "RenteLio Magic ";
		
		// ==========================================================================================
		// Logservice locatation
		// ==========================================================================================
		public class Log
		{
			/// <summary>
			/// for migration
			/// </summary>
			public static string  OldLogFile { get { return  Path.GetDirectoryName(Application.ExecutablePath) + @"\log.rtf"; } }
			/// <summary>
			/// The current log lives in the user data folder. OldLogFile, next to the executable,
			/// is kept only for migration.
			/// </summary>
			public static string  LogFile { get { return SpecFolders.GetFullPathUserData("log.rtf"); } }
		}

		/// <summary>
		/// Locations of the language resource files.
		/// </summary>
		public class Resources
		{
			/// <summary>
			/// Ends with a backslash so a file name can be appended directly.
			/// </summary>
			public static string LanguagePath { get { return Path.GetDirectoryName(Application.ExecutablePath) + @"\Lng\"; } }
		}

		/// <summary>
		/// locations for help needs
		/// </summary>
		public class Help
		{
			public static readonly string[] Finds = { "*.html", "*.htm", "*.pdf", "*.exe" };
			/// <summary>
			/// Ends with a backslash so a file name can be appended directly.
			/// </summary>
			public static string HelpPath { get { return Path.GetDirectoryName(Application.ExecutablePath) + @"\Help\"; } }
			public static string HelpXml { get { return Path.GetDirectoryName(Application.ExecutablePath) + @"\Help\help.xml"; } }
		}

		// ==========================================================================================
		// XML datas location directory and file format
		// ==========================================================================================
		public class XML
		{
			/// <summary>
			/// Name of the root element in a user file.
			/// </summary>
			public static readonly string UserRootName = "CiDuser";

			/// <summary>
			/// Prefix of the user file names.
			/// </summary>
			public static readonly string UserFileNamePre = "RenteLio";

			/// <summary>
			/// Extension of the user files.
			/// </summary>
			public static readonly string UserFileExt = "xacc";

			/// <summary>
			/// Search filter for the user files.
			/// </summary>
			public static readonly string UserFileFilter = "RenteLio????.xacc";

			/// <summary>
			/// Format of a user file name built from path and account number.
			/// </summary>
			public static readonly string UserFileNameFormat = "{0}RenteLio{1:d4}.xacc";

			/// <summary>
			/// Name of the root element in a pattern file, base for partern files search.
			/// </summary>
			public static readonly string PatternRootName = "CiDpattern";
            /// <summary>
            /// Default pattern file name.
            /// </summary>
            public static readonly string DefaultPatternName = "";
            /// <summary>
			/// Directory of the pattern files.
			/// </summary>
			public static readonly string PatternFilePath = @".\Patterns\";
			/// <summary>
			/// Search filter for the pattern files.
			/// </summary>
			public static readonly string PatternFileFilter = "*.xpatt";
			/// <summary>
			/// Extension of the pattern files.
			/// </summary>
			public static readonly string PatternFileExt = "xpatt";

			/// <summary>
			/// filepath to store the current user profile
			/// </summary>
			public static string UserFilePath { get { return SetupForm.CurrentSysProfil.SysPath + @"\"; } }

			/// <summary>
			/// Builds the per-account user file path. For example, account 7 gives UserFilePath +
			/// "RenteLio0007.xacc", because d4 pads the number to at least four digits. The folder is
			/// read from the current system profile on every call, so that profile must be set
			/// first.
			/// </summary>
			public static string GetUserFileName(int accont)
			{
				return string.Format(UserFileNameFormat, UserFilePath, accont);
			}
		}

		public class Setting
		{
			public static string GetQhwSettingsFile(string hwname)
			{
				// The device name goes through NameConverter before ".set" is added, so each
				// device gets its own settings file named after it.
				string result = NameConverter.Name2FileName(hwname) + ".set";
				// Settings files sit in the user data folder, like the log file.
				result = SpecFolders.GetFullPathUserData(result);
				return result;
			}
		}
	}
}
