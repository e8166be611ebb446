/*
 * Describes a printed text column by its position, width, alignment, font, brush and word
 * wrapping. The static s_ fields act as running defaults: each constructor stores the arguments it
 * gets into them, and inicAll then copies every static into the new instance. A value given to one
 * constructor therefore carries over to later columns built with fewer arguments. ResetAll
 * restores the defaults, and LineTabs builds a row of columns from percentage-based TabParameter
 * entries. Left and StrAlignment turn the alignment into a drawing position and a StringAlignment.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Zendelia.Printer
{
    public class PrnTab
    {
        public enum Align
        {
            LEFT,
            CENTER,
            RIGHT
        };

        public class TabParameter
        {
            public readonly int pos; // egész left érték
            public readonly int width; // egész width érték
            public readonly Align align;

            /// <summary>
            /// Converts percentages of the rectangle into pixels: Left 50, Width 400, posRel 25 and
            /// widthRel 50 give pos 150 and width 200. Only the offset is truncated, and it is then
            /// added to the integer Left.
            /// </summary>
            public TabParameter(Rectangle rect, float posRel, float widthRel, Align align)
            {
                this.pos = rect.Left + (int)(posRel / 100 * rect.Width);
                this.width = (int)(widthRel / 100 * rect.Width);
                this.align = align;
            }

            public TabParameter(RectangleF rectF, float posRel, float widthRel, Align align)
            {
                // Here the whole sum is truncated: Left 10.5 plus 25% of Width 401 (100.25) gives
                // pos 110.
                this.pos = (int)(rectF.Left + posRel / 100 * rectF.Width);
                this.width = (int)(widthRel / 100 * rectF.Width);
                this.align = align;
            }

        }

        //--------------- static változók
        private static Align s_textAlign;
        /// <summary>
        /// Until ResetAll first runs, the statics hold language defaults: position 0, LEFT, a null
        /// font and brush, and no wrapping.
        /// </summary>
        private static Font s_textFont;
        private static Brush s_textBrush;
        private static int s_posX;
        private static bool s_wordWrap;
        //--------------- példányváltozó
        private Align textAlign;
        private Font textFont;
        private Brush textBrush;
        private int posX;
        private int width;
        private bool wordWrap;
        //--------------- konstruktor
        public PrnTab()
        {
            // The shared defaults are reset before they are copied, so a column made this way
            // never inherits values from earlier constructor calls.
            ResetAll();
            inicAll();
            width = 0;
        }

        public PrnTab(int posX, int width, Align align, Font font, Brush brush)
        {
            // Width stays per instance and is never stored in the statics.
            this.width = width;
            s_posX = posX;
            s_textAlign = align;
            s_textFont = font;
            s_textBrush = brush;
            inicAll();
        }

        public PrnTab(int posX, int width, Align align, Font font)
        {
            this.width = width;
            s_posX = posX;
            s_textAlign = align;
            s_textFont = font;
            inicAll();
        }

        public PrnTab(int posX, int width, Align align)
        {
            this.width = width;
            s_posX = posX;
            s_textAlign = align;
            inicAll();
        }

        public PrnTab(int posX, int width)
        {
            this.width = width;
            s_posX = posX;
            inicAll();
        }

        /// <summary>
        /// Minden publikus értéket statickus értékek alapján inicializál
        /// </summary>
        private void inicAll()
        {
            posX = s_posX;
            textAlign = s_textAlign;
            textFont = s_textFont;
            textBrush = s_textBrush;
            // s_wordWrap is changed only by ResetAll, and only to false, so every new column
            // starts without wrapping.
            wordWrap = s_wordWrap;
        }

        public static void ResetAll()
        {
            s_posX = 0;
            s_textAlign = Align.LEFT;
            s_textFont = SystemFonts.DefaultFont;
            s_textBrush = Brushes.Black;
            s_wordWrap = false;
        }

        //---------------- más konstruktor

        /// <summary>
        /// Létrehoz egy sor füleket a megadott paraméterek alapján.
        /// fontos!! prnTab width értéke nullázódik!! 
        /// </summary>
        /// <param name="prnTab"></param>
        /// <param name="tabsPar"></param>
        /// <returns>PrnTab tömb</returns>
        public static PrnTab[] LineTabs(PrnTab prnTab, TabParameter[] tabsPar)
        {
            PrnTab[] prnTabs = new PrnTab[tabsPar.Length];
            // Of the passed column, only its width is touched. Each new column goes through the
            // three-argument constructor, so it takes its font and brush from the current statics.
            // After the loop, s_posX and s_textAlign hold the last tab's values.
            prnTab.width = 0;
            for (int i = 0; i < tabsPar.Length; i++)
            {
                prnTabs[i] = new PrnTab(tabsPar[i].pos, tabsPar[i].width, tabsPar[i].align);
            }
            return prnTabs;
        }

        //--------------- példányváltozó paraméterek
        /// <summary>
        /// Ha true engedélyezi a szóközök mentén a tördelést
        /// </summary>
        public bool WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; }
        }

        /// <summary>
        /// Oszlop szélessége (Pixelben)
        /// </summary>
        public int Width          {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// Oszlop bal oldali pozíciója
        /// (Pixelben,kiszámítja posX,Width,textAlign alapján)
        /// </summary>
        public int Left
        {
            get
            {
                // posX is the alignment anchor. With posX 300 and width 100, CENTER gives 250,
                // RIGHT 200 and LEFT 300. Integer division drops the odd pixel, so width 101
                // centered still gives 250.
                switch (textAlign)
                {
                    case Align.CENTER:
                        return posX - width / 2;
                    case Align.RIGHT:
                        return posX - width;
                    default:
                        return posX;
                }
            }
        }
        /// <summary>
        /// Oszlop pozíciója
        /// (Pixelben)
        /// </summary>
        public int PosX
        {
            get { return posX; }
            set { posX = value; }
        }
        /// <summary>
        /// Oszlop tartalmának igazítása
        /// </summary>
        public Align TextAlign
        {
            get { return textAlign;}
            set { textAlign = value; }
        }
        public StringAlignment StrAlignment
        {
            get
            {
                // Maps the alignment for text layout: RIGHT to Far, CENTER to Center, and anything
                // else to Near.
                switch (textAlign)
                {
                    case Align.CENTER:
                        return StringAlignment.Center;
                    case Align.RIGHT:
                        return StringAlignment.Far;
                    default:
                        return StringAlignment.Near;
                }
            }
        }
        /// <summary>
        /// Oszlop tartalmának betûtípusa
        /// </summary>
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }
        /// <summary>
        /// Oszlop tartalmának színe
        /// </summary>
        public Brush TextBrush
        {
            get { return textBrush; }
            set { textBrush = value; }
        }

    } // PrnTab
} // Zendelia.Printer
