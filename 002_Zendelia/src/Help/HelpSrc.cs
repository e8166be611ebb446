using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Drawing;

namespace Zendelia.Help
{
    /// <summary>
    /// Loads the help XML and builds language-specific help menu entries.
    /// </summary>
    public class HelpSrc
    {
        /// <summary>
        /// A help file teljes utvonala és filenév
        /// </summary>
        string fullPath;
        HelpGroup helpg;
        int defIndex;

        public HelpSrc(string xmlFullPath)
        {
            XmlSerializer ser = new XmlSerializer(typeof(HelpGroup));
            using (FileStream fs = new FileStream(xmlFullPath, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(fs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                helpg = (HelpGroup)ser.Deserialize(reader);
            }
            fullPath = Path.GetFullPath(Path.GetDirectoryName(xmlFullPath));
            defIndex=getIndex(null);
            // The default language must be present in the file.
            if(defIndex<0) throw new Exception("Xml file error!");
        }
        /// <summary>
        /// <i>Read Only</i> Az alapértelmezett nyelvi file indexe
        /// </summary>
        public int DefIndex { get { return defIndex; } }

        /// <summary>
        /// <i>Private</i> Nyelv indexe a file-ban
        /// </summary>
        /// <param name="lng">string(ha null akkor default)</param>
        /// <returns>
        /// <b> n </b> a nyelv indexe <br />
        /// <b> -1 </b> a indenxet az alapertelmezettel találjuk meg 
        /// </returns>
        private int getIndex(string lng)
        {
            string lngStr = helpg.defLng;
            // A null or empty lng selects defLng.
            if (lng != null && lng.Length > 0) lngStr = lng;
            for (int i = 0; i < helpg.lngs.Length; i++)
            {
                if (lngStr == helpg.lngs[i].lng) return i;
            }
            return -1;
        }

        /// <summary>
        /// <i>Private</i><br />
        /// Extension alapján hozzárendeli a megfelelő bitmap-et a helyi settings könyvtárban
        /// </summary>
        /// <param name="file">az ext-vel vegyített file név</param>
        /// <returns>ext-hez hozzárendelt Bitmap 16x16-os </returns>
        private Bitmap extBitmap(string file)
        {
            string ext = Path.GetExtension(file);
            switch (ext)
            {
                case ".pdf":    return ExtIcons.pdf;
                case ".htm":    return ExtIcons.htm;
                case ".html":   return ExtIcons.html;
                case ".exe":    return ExtIcons.exe;
                case ".txt":    return ExtIcons.txt;
            }
            return null;
        }
        /// <summary>
        /// A helyi settings valamennyi language stringjét adja vissza
        /// </summary>
        /// <returns>language string tömb</returns>
        public string [] GetAllLng()
        {
             string [] sRet = new string[helpg.lngs.Length];
            for (int i = 0; i < sRet.Length; i++)
            {
                // GetCultureInfo throws for culture names it does not know.
                sRet[i] = CultureInfo.GetCultureInfo(helpg.lngs[i].lng).EnglishName;
            }
            return sRet;
        }
       /// <summary>
       /// A paraméterben megadott nyelv pdf file-jait listázza és a teljes utvonalát
       /// és ext-hez megfelelő bitmapot adja vissza
       /// </summary>
       /// <param name="lng"> eutv-style: (locale-fajtanév) null --> alapértelmezett</param>
       /// <returns>A menüPar adatait tartalmazó tömb, ha hiba van <b>null</b> </returns>
        public HelpItem [] GetHelpItems(string lng) 
        {
            return GetHelpItems(getIndex(lng));
        }
        /// <summary>
        /// A paraméterben megadott nyelv pdf file-jait listázza és a teljes utvonalát
        /// és ext-hez megfelelő bitmapot adja vissza
        /// </summary>
        /// <param name="index">A helpGroup helyi tömb indexe<br />
        ///  <b>&lt; 0 </b> --> illegal index
        /// </param>
        /// <returns>A menüPar adatait tartalmazó tömb, ha hiba van <b>null</b> </returns>
        public HelpMenuPar[] GetHelpItems(int index)
        {
            // An unknown language falls back to the default.
            if (index < 0) index = defIndex;
            HelpMenuPar[] helpPar = new HelpMenuPar[helpg.lngs[index].items.Length];
            for (int i = 0; i < helpPar.Length; i++)
            {
                HelpMenuPar par = new HelpMenuPar();
                par.menu = helpg.lngs[index].items[i].menu;                    
                // Web and mailto links are kept as given; anything else is resolved relative to
                // the XML's folder.
                if (helpg.lngs[index].items[i].path.IndexOf("http://") >= 0 || helpg.lngs[index].items[i].path.IndexOf("https://") >= 0)
                {
                    par.path = helpg.lngs[index].items[i].path;
                    par.menuIcon = ExtIcons.Web;
                }
                else if (helpg.lngs[index].items[i].path.IndexOf("mailto:") >= 0)
                {
                    par.path = helpg.lngs[index].items[i].path;
                    par.menuIcon = ExtIcons.mail;
                }
                else
                {
                    par.path = fullPath + @"\" + helpg.lngs[index].items[i].path;
                    par.menuIcon = extBitmap(par.path);
                }
                helpPar[i] = par;
            }
            return helpPar;
        }
        /// <summary>
        /// Ez a tool strip menük teljes létrehozza.
        /// </summary>
        /// <param name="lng">string(alapertelmezett ha null)</param>
        /// <param name="onClick">delegált esemény (Menüpar.path) szöveggel</param>
        /// <returns>tool strip menü elemek</returns>
        public ToolStripItem[] GetTsMenuItems(string lng, EventHandler onClick)
        {
            return GetTsMenuItems(getIndex(lng), onClick);
        }
        /// <summary>
        /// Ez a tool strip menük teljes létrehozza.
        /// </summary>
        /// <param name="index">indexként használja az ortonom listát</param>
        /// <param name="onClick">delegált esemény (Menüpar.path) szöveggel</param>
        /// <returns>tool strip menü elemek</returns>
        public ToolStripItem[] GetTsMenuItems(int index, EventHandler onClick)
        {
            HelpMenuPar[] menuPar=GetHelpItems(index);
            ToolStripItem[] ts = new ToolStripItem[menuPar.Length];
            for(int i=0;i<ts.Length;i++)
            {
                // A caption starting with "===" becomes a separator.
                if(menuPar[i].menu.IndexOf("===") == 0) ts[i] = new ToolStripSeparator();
                else
                {
                    ts[i] = new ToolStripMenuItem(menuPar[i].menu, menuPar[i].menuIcon, onClick);
                    // Tag holds the path so the click handler can open it.
                    ts[i].Tag = menuPar[i].path;
                }
            }
            return ts;
        }
        /// <summary>
        /// azlert hogy cifrálttal a régi neveket helyesbítsük
        /// </summary>
        /// <param name="index">a help file-ban lévő loc indexe</param>
        public bool IsHungary(int index)
        {
            return helpg.lngs[index].lng=="hu-HU";
        }

        public class HelpMenuPar :HelpItem
        {
            public Bitmap menuIcon;
        }
        /// <summary>
        /// Teszt forrás xml-ben mentése
        /// </summary>
        /// <param name="filename">xml file</param>
        /// <returns>HelpGroup a mentett xml-nak megfelelő</returns>
        public static HelpGroup GenTestXml(string filename)
        {
            HelpGroup helpg = new HelpGroup();
            HelpLng ro = new HelpLng();
            HelpLng hu = new HelpLng();
            HelpItem m1 = new HelpItem();
            HelpItem m2 = new HelpItem();
            m1.menu = "menü 1";
            m1.path = "menu1.pdf";
            m2.menu = "menü 2";
            m2.path = "menu2.pdf";
            ro.lng = "ro-RO";
            ro.items = new HelpItem[] { m1, m2 };
            hu.lng = "hu-HU";
            hu.items = new HelpItem[] { m1, m2 };
            helpg.defLng = "hu-HU";
            helpg.lngs = new HelpLng[]{ro,hu};
            XmlSerializer se = new XmlSerializer(typeof(HelpGroup));
            StreamWriter sw = new StreamWriter(filename);
            se.Serialize(sw, helpg);
            sw.Close();
            return helpg;
        }
    }
}
