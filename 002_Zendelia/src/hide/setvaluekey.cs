/*
 * Holds named settings as strings and stores them in a text file of Name|Value lines. The static
 * helpers work on a list the caller owns. Load only overwrites entries already in the list, so
 * names must be present before loading to receive values from the file. The Get helpers read an
 * entry or return a default, the Set helpers update an entry or append it, and Save writes the
 * whole list back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
 
namespace Zendelia.hide
{
    public class SetValueKey
    {
        public readonly String Name;
        /// <summary>
        /// New entries start at "0", which reads as false and as 0.
        /// </summary>
        public String Value = "0";
 
        public SetValueKey(String name) { Name = name; }
        public SetValueKey(String name, String val) { Name = name; Value = val; }
 
        public bool vBool
        {
            get
            {
                // True for "true" or any integer above zero. "false", "0", negative numbers and
                // unparsable text all read as false.
                try
                {
                    if (Value == "true")
                        return true;
                    if (int.Parse(Value) > 0)
                        return true;
                }
                catch { }
                return false;
            }
 
            set
            {
                Value = (value?"1":"0");
            }
        }
 
        public int vInt
        {
            get
            {
                try
                {
                    // Text that is not an integer, such as "say", reads as 0.
                    return int.Parse(Value);
                }
                catch { }
                return 0;
            }
 
            set
            {
                Value = value.ToString();
            }
        }
 
        public string vString
        {
            get
            {
                return Value;
            }
 
            set
            {
                Value = value;
            }
        }
 
        public override string ToString()
        {
            return Name + " -> " + Value;
        }
 
 
        public static void Save(string filename, List<SetValueKey> list)
        {
            // The first line starts with '#', so Load skips it.
            StringBuilder value = new StringBuilder("# AutoSettings file, no manual modify!\r\n");
            FileInfo fi = new FileInfo(filename);
            if(!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
            foreach (SetValueKey i in list)
            {
                // Names and values are written unescaped, so a '|' or line break inside them
                // changes how Load splits the line.
                value.AppendFormat("{0}|{1}\r\n", i.Name, i.Value);
            }
            File.WriteAllText(filename, value.ToString());
        }
 
 
        public static void Load(string filename, List<SetValueKey> list)
        {
            try
            {
                if (File.Exists(filename))
                {
                    String[] all = File.ReadAllLines(filename);
                    String[] pair;
                    foreach (String line in all)
                    {
                        // Empty lines and lines starting with '#' are skipped.
                        if (line.Length > 0 && line[0] != '#')
                        {
                            // Only the first two fields are used, so any text after a second '|'
                            // is dropped. A line with no '|' makes pair[1] throw, and the outer
                            // catch ends the load there, leaving later lines unread.
                            pair = line.Split('|');
                            foreach (SetValueKey i in list)
                            {
                                // Names matching no entry are ignored. Matching is case-sensitive
                                // and stops at the first matching entry.
                                if (i.Name == pair[0])
                                {
                                    i.Value = pair[1];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }
 
 
        /// <summary>
        /// Linear search returning the first entry with that name, or null.
        /// </summary>
        private static SetValueKey getItem(List<SetValueKey> list, string name)
        {
            foreach (SetValueKey i in list)
                if (i.Name == name)
                    return i;
            return null;
        }
 
 
        public static bool GetBool(List<SetValueKey> list, string name, bool defval)
        {
            // The default applies only when the name is absent. An entry holding unparsable text
            // still yields false or 0 rather than defval.
            SetValueKey i = getItem(list, name);
            if (i != null)
            {
                return i.vBool;
            }
            return defval;
        }
 
 
        public static int GetInt(List<SetValueKey> list, string name, int defval)
        {
            SetValueKey i = getItem(list, name);
            if (i != null)
            {
                return i.vInt;
            }
            return defval;
        }


        public static string GetString(List<SetValueKey> list, string name, string defval)
        {
            SetValueKey i = getItem(list, name);
            if (i != null)
            {
                return i.vString;
            }
            return defval;
        }
 
 
        public static void SetBool(List<SetValueKey> list, string name, bool val)
        {
            SetValueKey i = getItem(list, name);
            // A missing name is appended with the "0" start value, which the property setter below
            // overwrites.
            if (i == null)
            {
                i = new SetValueKey(name);
                list.Add(i);
            }
            i.vBool = val;
        }
 
         
        public static void SetInt(List<SetValueKey> list, string name, int val)
        {
            SetValueKey i = getItem(list, name);
            if (i == null)
            {
                i = new SetValueKey(name);
                list.Add(i);
            }
            i.vInt = val;
        }

        public static void SetString(List<SetValueKey> list, string name, string val)
        {
            SetValueKey i = getItem(list, name);
            if (i == null)
            {
                i = new SetValueKey(name);
                list.Add(i);
            }
            i.vString = val;
        }
    }
}
 
 
 
/*
            Simple Settings File Format:
            ============================
 
            # This is comment line
            BooleanOption1|false
            BooleanOption2|1
             
            IntOption1|17
            IntOption2|say
 
            StringOption1|any string
 
            ============================
 */
