/*
 * Draws the header and footer of a printed page, and tracks the page number and the area left for
 * body text. PrintHeader_PrintPage draws the optional logo, the top texts, a coloured rule, the
 * bottom texts, the subheader and the text block, then moves printRectF's top below them. Since
 * the header shrinks the stored area, PrintRecF has to be set again before each page's header.
 * Reading PrintRecF then gives the body area less 25 for the footer. PrintFooter_PrintPage draws
 * the page number and an optional left string in the bottom 18 and advances the page.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Zendelia.Printer
{
    public class PrnHeaderClass
    {
        /// <summary>
        /// Logo and texts of the header; fields left null, other than RightTop, are not drawn.
        /// </summary>
        public class HeaderInfo
        {
            public Image LeftImage;
            public string LeftTop;
            public string RightTop;
            public string LeftBotton;
            public string RightBottom;
            public string Subheader;
            public string TextBox;
            public HeaderInfo(string rightTop)
            {
                this.RightTop = rightTop;
            }
        }

        HeaderInfo hInfo;
        bool monocrome;

        Color refColor = Color.LightBlue;
        /// <summary>
        /// Starts at 1 and is advanced by the footer; page 1 is the only page where the text block
        /// appears without fullHeader.
        /// </summary>
        int page;
        RectangleF printRectF;
        Font topFont = new Font("Arial", 16, FontStyle.Bold);
        Font bottonFont = new Font(FontFamily.GenericSansSerif, 12);
        Font textFont = new Font(FontFamily.GenericMonospace, 9);

        public PrnHeaderClass(HeaderInfo headerInfo)
        {
            hInfo = headerInfo;
            page = 1;
        }
        public bool Monocrome
        {
            get { return monocrome; }
            set 
            { 
                monocrome = value;
                refColor = monocrome ? Color.DarkGray : Color.LightBlue;
            }
        }
        public int Page
        {
            get { return page; }
            set { page = value; }
        }
        public RectangleF PrintRecF
        {
            get
            {
                RectangleF tmpF = printRectF;
                // 25 is held back so body text stays clear of the footer, which takes the bottom
                // 18.
                tmpF.Height -= 25;
                return tmpF;
            }
            set
            {
                printRectF = value;
            }
        }

        public Font TopFont{ get{ return topFont;} set{ topFont = value;}}
        public Font BottonFont { get { return bottonFont; } set { bottonFont = value; } }
        public Font TextFont { get { return textFont; } set { textFont = value; } }

        /// <summary>
        /// A nyomtatás megjelenítése az elöoldalon     
        /// </summary>
        /// <param name="g">referencia a grafikahoz</param>
        /// <param name="fullHeader">
        /// <c>true</c>ha a egész fejlécet meg akarja jeleníteni bármelyik oldalon<br/>
        /// <c>false</c> ha a szöveg blokk mező ne jelenlen meg az első egy oldalon kivtel 
        /// </param>
        public void PrintHeader_PrintPage(System.Drawing.Graphics g, bool fullHeader)
        {
            // A copy is consumed top-down as each part is drawn; printRectF is updated only at the
            // end.
            RectangleF printHeadRect = new RectangleF(printRectF.Location, printRectF.Size);

            PrnTab tab = new PrnTab();
            if (hInfo.LeftImage != null)
            {
                g.DrawImage(hInfo.LeftImage, printHeadRect.X + 5, printHeadRect.Y + 5, 64, 64);
                using (Pen pen = new Pen(refColor, 4))
                    g.DrawRectangle(pen, printHeadRect.X, printHeadRect.Y, 74, 74);

                // Example: an area with X=50 and Width=700 leaves text at X=124 and Width=626,
                // starting 5 lower, beside the 74x74 logo frame.
                printHeadRect.X += 74;
                printHeadRect.Width -= 74;
                
                printHeadRect.Y += 5;
                printHeadRect.Height -= 5;
            }
            /****************** bal felső, jobb felső  **********************/
            PrnDrawTextBox b = new PrnDrawTextBox(g, printHeadRect);
            PrnTab LTop=null, RTop=null;
            if (hInfo.LeftTop != null)
            {
                // The left text gets a 100-wide column at +10, and RightTop starts at +120 with
                // the remaining width; without a left text, RightTop uses the whole width.
                LTop = new PrnTab((int)printHeadRect.X + 10, 100, PrnTab.Align.LEFT, topFont);
                RTop = new PrnTab((int)printHeadRect.X + 120, (int)printHeadRect.Width - 120);
                b.DrawTextTab(hInfo.LeftTop, LTop);
                b.DrawTextTab(hInfo.RightTop, RTop);
            }
            else
            {
                RTop = new PrnTab((int)printHeadRect.X, (int)printHeadRect.Width, PrnTab.Align.LEFT, topFont);
                b.DrawTextTab(hInfo.RightTop, RTop);
            }
            // BoxF.Height holds the taller of the row's texts, so the next row starts below it
            // plus 5.
            printHeadRect.Y += b.BoxF.Height + 5;
            printHeadRect.Height -= b.BoxF.Height + 5;

            // vonal a fejléc és a következő sorok közt
            using (Pen pen = new Pen(refColor, 8))
                g.DrawLine(pen, printHeadRect.Left, printHeadRect.Y, printHeadRect.Right, printHeadRect.Y);
            printHeadRect.Y += 8;
            printHeadRect.Height -= 8;
            /****************** bal alsó, jobb alsó  **********************/
            LTop = new PrnTab((int)printHeadRect.X + 10, 100, PrnTab.Align.LEFT, bottonFont);
            RTop = new PrnTab((int)printHeadRect.X + 120, (int)printHeadRect.Width - 120);
            b = new PrnDrawTextBox(g, printHeadRect);
            bool print = false;
            if (hInfo.LeftBotton != null)
            {
                b.DrawTextTab(hInfo.LeftBotton, LTop ); print = true;
            }
            if (hInfo.RightBottom != null)
            {
                b.DrawTextTab(hInfo.RightBottom, RTop); print = true;
            }
             // With no bottom text, a blank is drawn so the row still takes one line of height.
             if(!print) b.DrawTextTab(" ", LTop );
            printHeadRect.Y += b.BoxF.Height + 10;
            printHeadRect.Height -= b.BoxF.Height + 10;
            /**************** alsó 2. sor üres   ************/
            if (hInfo.Subheader != null)
            {
                b = new PrnDrawTextBox(g, printHeadRect);
                b.DrawTextTab(hInfo.Subheader, RTop );
                printHeadRect.Y+=b.BoxF.Height+10;
               printHeadRect.Height -= b.BoxF.Height + 10;
            }

            // a következő oldalon is kiírt szöveg sorok adatai
            printHeadRect.X = printRectF.X;
            printHeadRect.Width = printRectF.Width;
            if (fullHeader || page == 1)
            {
                if (hInfo.TextBox != null)
                {
                    LTop = new PrnTab((int)printHeadRect.X, (int)printHeadRect.Width, PrnTab.Align.LEFT, textFont);
                    b = new PrnDrawTextBox(g, printHeadRect);
                    b.DrawTextTab(hInfo.TextBox, LTop);
                    printHeadRect.Y += b.BoxF.Height + 5;
                    printHeadRect.Height -= b.BoxF.Height + 5;
                }
            }
            // Y rises and Height falls by the same total, so Bottom stays where the footer expects
            // it.
            printRectF.Height = printHeadRect.Height;
            printRectF.Y = printHeadRect.Y;
        }
        /// <summary>
        /// A nyomtatás megjelenítése a hátoldalon
        /// </summary>
        /// <param name="g">referencia a grafikahoz</param>
        public void PrintFooter_PrintPage(Graphics g, string leftString)
        {
            RectangleF printFootRect = new RectangleF(printRectF.Location, printRectF.Size);
            printFootRect.Y = printFootRect.Bottom - 18;
            
            PrnTab tabPage = new PrnTab();
            tabPage.TextAlign = PrnTab.Align.RIGHT;
            // Right-aligned at 98% of the width: Left 50 and Width 700 give PosX 736.
            tabPage.PosX = (int)(printFootRect.Width * 0.98f + printFootRect.Left);
            
            PrnDrawTextBox b = new PrnDrawTextBox(g, printFootRect);
            b.DrawTextTab(page.ToString(), tabPage);
            // Advanced after drawing, so the next header sees page 2 or later and omits the text
            // block unless fullHeader is set.
            page++;
  
            if (leftString != null)
            {
                PrnTab leftTab = new PrnTab((int)(printFootRect.Width*0.02f + printFootRect.Left),
                    (int)(printFootRect.Width*0.8f),
                    PrnTab.Align.LEFT);
                // No wrap, so an overlong string is cut with an ellipsis instead of running onto
                // more lines.
                leftTab.WordWrap = false;
                b.DrawTextTab(leftString, leftTab);
            }

            // vonal lábléc felett
            using (Pen pen = new Pen(refColor, 4))
                g.DrawLine(pen, printFootRect.Left, printFootRect.Top,
                    printFootRect.Right, printFootRect.Top);
            
        }
    }
}
