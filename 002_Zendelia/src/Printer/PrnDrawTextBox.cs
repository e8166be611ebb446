using System.Drawing;

namespace Zendelia.Printer
{
    /// <summary>
    /// Draws text inside a bounding box and grows BoxF to the height of the tallest text drawn.
    /// </summary>
    public class PrnDrawTextBox
    {
        public enum Design{NONE,BOTTOM_LINE,LINE,RECTANGLE,FILL}

        Graphics gr;
        RectangleF maxBoxF;
        RectangleF boxF;

        public PrnDrawTextBox(Graphics g,Rectangle maxBox)
        {
            gr=g;
            maxBoxF = new RectangleF(maxBox.X,maxBox.Y,maxBox.Width,maxBox.Height);
            boxF = maxBoxF;
            // Starts at zero height; each DrawTextTab call raises it to the height of the tallest
            // text.
            boxF.Height = 0; // ez a kiirt szöveg határa
        }
        public PrnDrawTextBox(Graphics g, RectangleF maxBoxF)
        {
            gr = g;
            this.maxBoxF = maxBoxF;
            boxF = maxBoxF;
            boxF.Height = 0; // ez a kiirt szöveg határa
        }
        public RectangleF MaxBoxF
        {
            get { return maxBoxF;}
            set { maxBoxF = value;}
        }
        
        public RectangleF BoxF
        {
            get { return boxF; }
            set { boxF = value; }
        }

        /// <summary>
        /// kiir a maxBox-on belüé és kilmérI a punit bioxot
        /// </summary>
        /// <param name="text">a kiirt szöveg</param>
        /// <param name="tab">objektum a szöveg és a formátum elmentésére</param>
        /// <returns>
        /// <b>true</b> Mind a szöveg nem fért rá <br/>
        /// <b>false</b> Minden részt sikerült kiirni 
        /// </returns>
        public bool DrawTextTab(string text, PrnTab tab)
        {
            return DrawTextTab(text, tab, Design.NONE, null);
        }

        /// <summary>
        /// kiir a maxBox-on belül üés kilmérI a punit bioxot
        /// </summary>
        /// <param name="text">a kiirt szöveg</param>
        /// <param name="tab">objektum a szöveg és a formátum elmentésére</param>
        /// <param name="design">a szöveg körüli díszítés</param>
        /// <param name="pen">a díszítés tolla</param>
        /// <returns>
        /// <code>
        /// true</code> Mind a szöveg nem fért rá <br/>
        /// <code>false</code> Minden részt sikerült kiirni 
        /// </returns>
        public bool DrawTextTab(string text, PrnTab tab,Design design,Pen pen)
        {
            RectangleF tfull;
            RectangleF tnow;
            SizeF size;

            StringFormat sf=new StringFormat();
            if (tab.TextFont.FontFamily.Name == FontFamily.GenericMonospace.Name)
            {
                // Monospace text gets tab stops every 8 characters across the space that remains.
                float w = gr.MeasureString("12345678", tab.TextFont).Width;
                int tab_c = (int)((maxBoxF.Right - tab.PosX) / w) - 1;
                if (tab_c > 0)
                {
                    float[] stops = new float[tab_c];
                    for (int i = 0; i < stops.Length; i++) stops[i] = w;
                    sf.SetTabStops(0, stops);
                }
            }
            else
            {
                // Other fonts get three tab stops, each a quarter of the remaining width.
                float ww = (maxBoxF.Right - tab.PosX)/4;
                sf.SetTabStops(0, new float[] { ww, ww, ww });
            }
            sf.Alignment = tab.StrAlignment;
            if (!tab.WordWrap) 
            {
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.EllipsisWord;
            }
            size = gr.MeasureString(text, tab.TextFont, tab.Width,sf);
            tfull = new RectangleF(tab.Left, boxF.Y, tab.Width, size.Height);

            if (boxF.Height < size.Height) boxF.Height = size.Height;
            // Returns true without drawing when the text would run past maxBoxF.
            if (boxF.Bottom > maxBoxF.Bottom) { sf.Dispose(); return true; } // kifutott az oldal
            /**** design részek ******/
            switch (design)
            {
                case Design.BOTTOM_LINE:
                    tnow = boxF;
                    gr.DrawLine(pen, tnow.Left, tnow.Bottom, tnow.Right, tnow.Bottom);
                    break;
                case Design.RECTANGLE:
                    tnow = boxF;
                    tnow.Width = size.Width;
                    gr.DrawRectangle(pen, tnow.X, tnow.Y, tnow.Width, tnow.Height);
                    break;
                case Design.FILL:
                    tnow = maxBoxF;
                    tnow.Height = size.Height;
                    gr.FillRectangle(Brushes.LightGray, tnow);
                    break;
                case Design.LINE:
                    if (tab.TextAlign == PrnTab.Align.LEFT)
                    {
                        tnow = maxBoxF;
                        tnow.X = tab.PosX + size.Width + 5;
                        tnow.Width = maxBoxF.Right - tnow.X;
                        tnow.Y = boxF.Y + size.Height / 2;
                        gr.DrawLine(pen,tnow.Left, tnow.Top, tnow.Right, tnow.Top);
                    }
                    break;
            }
            gr.DrawString(text, tab.TextFont, tab.TextBrush, tfull, sf);
            sf.Dispose();
            return false;
        }
    }
}
