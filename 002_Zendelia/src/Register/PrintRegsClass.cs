using System.Drawing;
using Zendelia.Printer;

namespace Zendelia.Register
{
    /// <summary>
    /// Prints one register group top down: its localized name, then per category the name/value
    /// rows (changed values in bold). Goes on from where it stopped when the page was full.
    /// </summary>
    public class PrintRegsClass
    {
        /// <summary>
        /// Area left on the page, shared by the groups so each continues below the last.
        /// </summary>
        public static RectangleF printRectF;

        private RegsInfo info;
        private bool title = true;
        private int cat;
        private int row = -1; // -1: the category line is next
        private Font titleFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
        private Font textFont = new Font(FontFamily.GenericSansSerif, 9);
        private Font boldFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);

        public PrintRegsClass(RegBaseClass reg)
        {
            info = new RegsInfo(reg);
        }

        /// <summary>
        /// Rows still to print: another page is needed.
        /// </summary>
        public bool IsPrint
        {
            get { return title || cat < info.CategoryInfos.Count; }
        }

        /// <summary>
        /// Prints as much as fits; returns true when it stops (page full or group done).
        /// </summary>
        public bool PrintReg_PrintPage(Graphics g)
        {
            int x = (int)printRectF.X;
            int w = (int)printRectF.Width;
            if (title)
            {
                // Gap above the group
                printRectF.Y += 10;
                printRectF.Height -= 10;
                if (!line(g, null, null, new PrnTab(x, w, PrnTab.Align.LEFT, titleFont, Brushes.Black), info.Name, PrnDrawTextBox.Design.BOTTOM_LINE))
                    return true;
                title = false;
            }
            while (cat < info.CategoryInfos.Count)
            {
                CategoryInfo ci = info.CategoryInfos[cat];
                if (row < 0)
                {
                    if (!line(g, null, null, new PrnTab(x + 5, w - 5, PrnTab.Align.LEFT, boldFont, Brushes.Black), ci.Name, PrnDrawTextBox.Design.FILL))
                        return true;
                }
                else
                {
                    RegInfo ri = ci.RegInfos[row];
                    if (!line(g, new PrnTab(x + w * 6 / 10, w * 4 / 10, PrnTab.Align.LEFT, ri.Modify ? boldFont : textFont, Brushes.Black), ri.ValText,
                              new PrnTab(x + 20, w * 6 / 10 - 25, PrnTab.Align.LEFT, textFont, Brushes.Black), ri.Name, PrnDrawTextBox.Design.NONE))
                        return true;
                }
                if (++row >= ci.RegInfos.Count)
                {
                    row = -1;
                    cat++;
                }
            }
            return true;
        }

        /// <summary>
        /// Draws one line (value first, then text) and moves printRectF below it; false when it
        /// does not fit.
        /// </summary>
        private bool line(Graphics g, PrnTab valTab, string val, PrnTab tab, string text, PrnDrawTextBox.Design design)
        {
            PrnDrawTextBox b = new PrnDrawTextBox(g, printRectF);
            if ((valTab != null && b.DrawTextTab(val, valTab)) || b.DrawTextTab(text, tab, design, Pens.Black))
                return false;
            printRectF.Y += b.BoxF.Height;
            printRectF.Height -= b.BoxF.Height;
            return true;
        }
    }
}
