using System;
using System.IO;
using System.Windows.Forms;

namespace Zendelia.hide
{
    /// <summary>
    /// Per-user data folder: local application data\company\product, beside the .NET user settings
    /// folders of the program.
    /// </summary>
    public static class SpecFolders
    {
        /// <summary>
        /// The user data folder with name appended; null or "" gives the folder itself.
        /// </summary>
        public static string GetFullPathUserData(string name)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Application.CompanyName, Application.ProductName);
            return Path.Combine(dir, name ?? "");
        }

        /// <summary>
        /// True when newFile exists, or when oldFile exists and is moved to newFile.
        /// </summary>
        public static bool IsFileOldMove(string oldFile, string newFile)
        {
            if (File.Exists(newFile))
                return true;
            if (!File.Exists(oldFile))
                return false;
            File.Move(oldFile, newFile);
            return true;
        }
    }
}
