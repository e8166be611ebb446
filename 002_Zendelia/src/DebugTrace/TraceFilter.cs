using System;

namespace Zendelia.DebugTrace
{
    public class TraceFilter
    {
        /// <summary>
        /// Segítség annak megáálpításához hogy történt-e esemény látható-e a DEBUG ablakban
        /// </summary>
        public bool Flag;

        /// <summary>
        /// szűrő címke
        /// </summary>
        private string label;
        private bool enable;
        //------------------------

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="format">A formátum string amiből a címkét kiszűrjük</param>
        public TraceFilter(string format)
        {
            label = Zendelia.DebugTrace.TraceFilter.formatToLabel(format);
        }

        /// <summary>
        /// Cimkét adja vissza
        /// </summary>
        public string Label
        {
            get { return label; }
        }

        /// <summary>
        /// Szűrő engedélyezés
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        //------------------------

        /// <summary>
        /// A szűrő cimkével való azonosításkor használható
        /// </summary>
        /// <returns>Szűrő címkét adja vissza</returns>
        public override string ToString()
        {
            return label;
        }
        //-----------------------

        /// <summary>
        /// Az első szóközt megelőző szöveget adja vissza
        /// hívható objektum nélkül is akkor:
        /// Zendelia.DebugTrace.TraceFilter.formatToLabel(kodSzoveg);
        /// </summary>
        /// <param name="format">Formátum</param>
        /// <returns>Cimke a formátumból</returns>
        public static string formatToLabel(string format)
        {
            // Leading whitespace is ignored. A space at the start of the trimmed text cannot
            // happen, so i > 0 means a real first word. Text that is empty or only whitespace
            // becomes "-Other-".
            string s = format.TrimStart();
            int i = s.IndexOf(' ');
            if (i > 0)
            {
                return s.Substring(0, i);
            }
            if (s.Length > 0)
            {
                return s;
            }
            return "-Other-";
        }


    } // TraceFilter
} // Zendelia.DebugTrace
