using System;
using System.IO;
using System.Text;

namespace Zendelia.hide
{
    /// <summary>
    /// Makes a name ZENDELIA file save
    /// </summary>
    public static class NameConverter
    {
        /// <summary>
        /// Delets or changed invalid pathchars and filenamechars
        /// </summary>
        /// <param name="name">name to convert</param>
        /// <returns>converted name</returns>
        public static string Name2PathName(string name)
        {
            char[] invalids = Path.GetInvalidPathChars();
            return Convert(invalids, name);
        }

        /// <summary>
        /// Delets or changed invalid filenamechars
        /// </summary>
        /// <param name="name">name to convert</param>
        /// <returns>converted name</returns>
        public static string Name2FileName(string name)
        {
            char[] invalids = Path.GetInvalidFileNameChars();
            return Convert(invalids, name);
        }




        /// <summary>
        /// Each forbidden character is replaced by its decimal character code, so "a:b" becomes
        /// "a58b". The inserted digits are never forbidden, so the scan simply passes over them. A
        /// null name gives an empty string.
        /// </summary>
        private static string Convert(char[] invalids, string name)
        {
            StringBuilder temp = new StringBuilder(name);
            for (int i = 0; i < temp.Length; i++)
            {
                for (int j = 0; j < invalids.Length; j++)
                {
                    char invalid = invalids[j];
                    // Backslash, slash and colon are replaced even when they are not in the given
                    // set, so folder separators never survive. With an empty set nothing is
                    // replaced.
                    if (temp[i] == invalid || temp[i] == '\\' || temp[i] == '/' || temp[i] == ':')
                    {
                        char found = temp[i];
                        temp.Remove(i, 1);
                        // The code is inserted at the same index, and the outer loop goes on after
                        // it.
                        temp.Insert(i, ((uint)found).ToString());
                    }
                }
            }
            return temp.ToString();
        }
    }
}
