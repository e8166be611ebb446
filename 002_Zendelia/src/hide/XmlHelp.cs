/*
 * Saves and loads settings as one XML file whose root element is named rootName and carries a
 * genver attribute taken from version. Save writes an Items element for each IXmlStore object,
 * holding its XmlStore-marked properties as item children. It then lets each RegBaseClass write
 * itself using the four register flags. Load clears the registers' update flags and waits for the
 * matching root. It then offers each RegGroup element to the registers, and each Items element to
 * the objects, in order until one takes it. Static helpers also write and read plain name/value
 * groups and list file names by extension.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

using System.Xml;
using System.Reflection;

using Zendelia.Register;

namespace Zendelia.hide
{
    /// <summary>
    /// Marker for the public properties that WriteItemsObjectProperty saves and
    /// ReadItemsObjectProperty restores. It is looked up with inherit set to false, so it must sit
    /// on the property itself, not only on an overridden base property.
    /// </summary>
    public class XmlStoreAttribute : Attribute
    {
        public XmlStoreAttribute() { }
    }

    public class XmlHelp
    {
        private string lastError = "";
        private string rootName;
        /// <summary>
        /// Written as the root's genver attribute; Load reads only a root whose genver equals this
        /// value in its ToString form.
        /// </summary>
        private int version;
        private RegBaseClass[] regs = null;
        /// <summary>
        /// These four flags are passed unchanged to RegBaseClass.WriteXML and ReadXML, where their
        /// effect is decided.
        /// </summary>
        private bool regFlagAllWrite = true;
        private bool regFlagPostReset = false;
        private bool regFlagPreReset = false;
        private bool regFlagAllLoad = true;

        /// <summary>
        /// Objects whose marked properties Save writes and Load restores, each matched by its
        /// runtime type name.
        /// </summary>
        private IXmlStore[] items = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="rootName">Szöveg constans</param>
        public XmlHelp(string rootName)
        {
            this.rootName = rootName;
        }

        /// <summary>
        /// Szöveg constans, root elem neve
        /// </summary>
        public string RootName
        {
            get { return rootName; }
        }

        /// <summary>
        /// fájl verziója
        /// </summary>
        public int Version
        {
            get { return version; }
        }

        /// <summary>
        /// Hibaüzenet
        /// </summary>
        public string LastError
        {
            get { return lastError; }
        }

        #region megadható paraméterek lementése illetve beolvasása regiszter paraméterekkel kapcsolatosak

        /// <summary>
        /// Regiszter object lista karbantartása
        /// </summary>
        public RegBaseClass[] Regs
        {
            get { return regs; }
            set { regs = value; }
        }

        /// <summary>
        /// Regiszter object listából az összes elem lementésének engedélyezése
        /// </summary>
        public bool RegFlagAllWrite
        {
            get { return regFlagAllWrite; }
            set { regFlagAllWrite = value; }
        }

        /// <summary>
        /// Regiszter object lista elemeinek kiírásakori állapotáról majd ennek betöltésekor visszatöltésérõl dönt
        /// </summary>
        public bool RegFlagPostReset
        {
            get { return regFlagPostReset; }
            set { regFlagPostReset = value; }
        }

        /// <summary>
        /// Regiszter object lista elemeinek betöltése elötti reset-rõl dönt
        /// </summary>
        public bool RegFlagPreReset
        {
            get { return regFlagPreReset; }
            set { regFlagPreReset = value; }
        }

        /// <summary>
        /// Az loadXml eljárásban történõ regiszter object teljes listájának visszatöltésének engedélyezése.
        /// </summary>
        public bool RegFlagAllLoad
        {
            get { return regFlagAllLoad; }
            set { regFlagAllLoad = value; }
        }

        #endregion

        #region megadható paraméterek lementése illetve beolvasása

        /// <summary>
        /// megadható paraméterek tömbje amit a save illetve load eljárások kezelnek.
        /// </summary>
        public IXmlStore[] Items       {
            get { return items; }
            set { items = value; }
        }
        #endregion

        #region save - load

        /// <summary>
        /// Adat mentése
        /// </summary>
        /// <param name="filePath">Teljes elérési út</param>
        public void Save(string filePath)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // CheckCharacters makes the writer throw on characters not allowed in XML. Entitize
            // writes line breaks in text as character references so multi-line values survive a
            // reload.
            settings.Indent = true;
            settings.CheckCharacters = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            // Creating the writer on a path replaces any existing file; the using block flushes
            // and closes it even when a write throws.
            using (XmlWriter w = XmlWriter.Create(filePath, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement(rootName);
                w.WriteAttributeString("genver", version.ToString());

                // Items are written before registers, but Load dispatches by element name, so
                // reading does not depend on this order.
                if (items != null && items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        WriteItemsObjectProperty(w,items[i]);
                    }
                }

                if (regs != null && regs.Length > 0)
                {
                    for (int i = 0; i < regs.Length; i++)
                    {
                        regs[i].WriteXML(w, regFlagAllWrite, regFlagPreReset, regFlagPostReset);
                    }
                }

                w.WriteEndElement(); // rootName
                w.WriteEndDocument();
            }
        }

        /// <summary>
        /// Adat beolvasása
        /// </summary>
        /// <param name="filePath">Teljes elérési út</param>
        public void Load(string filePath)
        {
            using (XmlReader reader = XmlReader.Create(filePath))
            {
                bool root = false;
                // Every register's update flags are cleared before any element is read, even if
                // the file then turns out to have no matching root.
                if (regs != null)
                {
                    foreach (RegBaseClass reg in regs)
                    {
                        reg.ClrUpdateFlags();
                    }
                }
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Every element is ignored until one named rootName with genver equal to
                        // version appears. If none does, Load returns without reading anything and
                        // without reporting an error.
                        if (!root)
                        {
                            if (reader.Name == rootName && reader.GetAttribute("genver") == this.version.ToString())
                            {
                                root = true;
                            }
                        }
                        else
                        {
                            // After the root, only elements named RegGroup or Items are acted on;
                            // every other element is passed over.
                            switch (reader.Name)
                            {
                                case "RegGroup":
                                    if (regs != null && regs.Length > 0)
                                    {
                                        for (int i = 0; i < regs.Length; i++)
                                        {
                                            // The group is offered to the registers in order, and
                                            // the first whose ReadXML returns true takes it; later
                                            // registers are not tried.
                                            if (regs[i].ReadXML(reader, RegFlagAllLoad, regFlagPreReset, regFlagPostReset, false)) {
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case "Items":
                                    if (items != null && items.Length > 0)
                                    {
                                        for (int i = 0; i < items.Length; i++)
                                        {
                                            // Likewise, the first object whose type name and
                                            // version match reads the group. An Items group that
                                            // matches no object is skipped, and those objects keep
                                            // their current values.
                                            if (ReadItemsObjectProperty(reader, items[i]))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region save - load egyes fajták lementése illetve beolvasása

        /// <summary>
        /// Egy darab szöveg elemet ír ki az xml fájlba
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void WriteItem(XmlWriter xml, string name, string value)
        {
            // Writes one item element with a name attribute and the value as its text; the writer
            // escapes any markup characters in the value.
            xml.WriteStartElement("item");
            xml.WriteAttributeString("name", name);
            xml.WriteString(value);
            xml.WriteEndElement();
        }

        public static void WriteKeys(XmlWriter xml, string groupName, Dictionary<string, string> items)
        {
            // Uses the same Items element name as WriteItemsObjectProperty but writes no version
            // attribute, so in Load no IXmlStore object accepts such a group; ReadKeys is its
            // reader.
            xml.WriteStartElement("Items");
            xml.WriteAttributeString("name", groupName);

            if (items != null && items.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in items)
                {
                    WriteItem(xml, item.Key, item.Value);
                }
            }

            xml.WriteEndElement();
        }

        /// <summary>
        /// Reads a WriteKeys group at the current reader position, and items must be non-null.
        /// Unless the reader is on an Items start element, it returns false and leaves groupName
        /// untouched. A later item with the same name overwrites the earlier value, and items
        /// without a name attribute are skipped. The result is true only if at least one pair was
        /// stored; for example, two items both named a give one entry and true.
        /// </summary>
        public static bool ReadKeys(XmlReader xml, ref string groupName, ref Dictionary<string, string> items)
        {
            string name;
            string value;
            bool ret = false;

            if (xml.IsStartElement("Items"))
            {
                groupName = xml.GetAttribute("name");
                // An empty group reads nothing.
                if (!xml.ReadToDescendant("item"))
                {
                    return ret;
                }
                do
                {
                    name = xml.GetAttribute("name");
                    // ReadString returns the element's text, an empty element giving an empty
                    // string, and leaves the reader at the item's end so ReadToNextSibling can
                    // continue.
                    value = xml.ReadString();
                    if (name != null && value != null)
                    {
                        if (items.ContainsKey(name))
                        {
                            items[name] = value;
                        }
                        else
                        {
                            items.Add(name, value);
                        }
                        ret = true;
                    }
                } while (xml.ReadToNextSibling("item"));

            }
            return ret;
        }

        /// <summary>
        /// Egy ItemsObject objektum savehez szükséges subrutinja
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="obj"></param>
        public static void WriteItemsObjectProperty(XmlWriter xml, IXmlStore obj)
        {
            // The name attribute is the runtime type name, which ReadItemsObjectProperty compares
            // on load, so renaming the class leaves groups saved earlier unread.
            xml.WriteStartElement("Items");
            xml.WriteAttributeString("name", obj.GetType().Name);
            xml.WriteAttributeString("version", obj.GetXmlStoreVersion().ToString());
            if (obj != null)
            {
                // GetProperties returns public properties only, so the marker has no effect on
                // non-public ones.
                PropertyInfo[] props = obj.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    if (prop.GetCustomAttributes(typeof(XmlStoreAttribute), false).Length > 0)
                    {
                        object o = prop.GetValue(obj, null);
                        string s;
                        // Strings are written as they are, and a DateTime as its ToBinary number
                        // so ticks and Kind round-trip exactly. Everything else goes through
                        // invariant-culture text: 1.5 stays "1.5" under any culture, and an enum
                        // becomes its name text, which Enum.Parse reads back.
                        if (o is string)
                        {
                            s = (string)o;
                        }
                        else if (o is DateTime)
                        {
                            s = ((DateTime)o).ToBinary().ToString();
                        }
                        else
                        {
                            // A null property value is written as an empty text.
                            s = Convert.ToString(o, CultureInfo.InvariantCulture);
                        }

                        WriteItem(xml, prop.Name, s);
                    }
                }
            }
            xml.WriteEndElement();
        }


        /// <summary>
        /// Egy ItemsObject objektum loadhoz szükséges subrutinja
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="obj"></param>
        public static bool ReadItemsObjectProperty(XmlReader xml, IXmlStore obj)
        {
            // Accepts only an Items start element whose name attribute equals the object's type
            // name. Otherwise it returns false without moving the reader, so Load can offer the
            // same element to the next object.
            if (obj != null && xml.IsStartElement("Items") && xml.GetAttribute("name") == obj.GetType().Name)
            {
                // A differing or missing version skips the whole group, leaves the object's
                // properties as they were, and returns false.
                if (xml.GetAttribute("version") == obj.GetXmlStoreVersion().ToString())
                {
                    PropertyInfo[] props = obj.GetType().GetProperties();

                    // A group with no item children also returns false.
                    if (xml.ReadToDescendant("item"))
                    {
                        do
                        {
                            string name = xml.GetAttribute("name");
                            string value = xml.ReadString();
                            if (name != null && value != null)
                            {
                                // Each saved name is matched against the marked properties. Names
                                // with no such property are ignored, and marked properties absent
                                // from the file keep their current values.
                                foreach (PropertyInfo prop in props)
                                {
                                    if (prop.GetCustomAttributes(typeof(XmlStoreAttribute), false).Length > 0)
                                    {
                                        if (name == prop.Name)
                                        {
                                            if (prop.PropertyType == typeof(DateTime))
                                            {
                                                // Int64.Parse and the conversions below throw on
                                                // malformed text; nothing here catches the
                                                // exception, so it leaves Load.
                                                long l = Int64.Parse(value);
                                                prop.SetValue(obj, DateTime.FromBinary(l), null);
                                            }
                                            else
                                            {

                                                // Invariant culture, as the value was written.
                                                prop.SetValue(obj, prop.PropertyType.IsEnum ? Enum.Parse(prop.PropertyType, value)
                                                    : Convert.ChangeType(value, prop.PropertyType, CultureInfo.InvariantCulture), null);
                                            }
                                        }
                                    }
                                }
                            }
                        } while (xml.ReadToNextSibling("item"));
                        // True once a matching group was read, even if none of its items matched a
                        // property.
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Kigyûjti egy directory-ban az azonos kiterjesztéssel rendelkezõ file-okat.
        /// </summary>
        /// <param name="path">helyi directory eléresi útja</param>
        /// <param name="ext">csak ezzel a kiterjesztéssel rendelkezõ fileok kerülnek begyûjtésre</param>
        /// <returns>visszatérési char tömb a fileok nevével (kiterjesztés nélkül)</returns>
        public static string[] GetNames(string path, string ext)
        {
            // ext is used as a search pattern for GetFiles, such as "*.xml". Each name is returned
            // without its extension, so "setup.xml" yields "setup". A missing directory gives an
            // empty array, while other I/O errors are not caught.
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                FileInfo[] fi = di.GetFiles(ext);
                string[] tret = new string[fi.Length];
                for (int i = 0; i < tret.Length; i++)
                {
                    int n = fi[i].Name.Length - fi[i].Extension.Length;
                    tret[i] = fi[i].Name.Substring(0, n);
                }
                return tret;
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                return new string[0];
            }
        }

    } // XmlHelp
} // Zendelia.hide
