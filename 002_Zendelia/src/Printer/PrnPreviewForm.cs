using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Zendelia.Resource;

namespace Zendelia.Printer{
    public partial class PrnPreviewForm : Form,ILocalize{
        // http://www.developerfusion.com/article/84436/mastering-the-system-printing-namespace-vbnet/3/
        private PrintDialog printDialog;
        private PrintDocument printDoc;
        private PrintController printController;

        private enum ViewMode {
            // The primary page only
            PAGE_ONE, 
            // Page with the full width of the printer form
            PAGE_WIDTH,
            // 100% size
            PAGE_100,
            // 200% size
            PAGE_200
        };

        private ViewMode viewMode;
        
        // Destroy the objecs making up the form
        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /**
        * Localíze :
        **/
        private LocalizeHelp loc = new LocalizeHelp("Rennovan");

        // Constructor
        public PrnPreviewForm(PrintDialog printDialog){
            InitializeComponent();
            // Must run before the drop-down text is copied from MenuPageFull, or it shows the
            // designer text.
            InicLocalizeControl();
            
            // def. view mode: PAGE_ONE:
            tsDropDownSize.Text = MenuPageFull.Text;
            
            this.printDialog = printDialog;
            // The dialog must already hold a document; every later step reads this one.
            printDoc = printDialog.Document;
            // Mono's preview control leaves its own controller on the document: printing and the next
            // preview use the document's own one again.
            printController = printDoc.PrintController;
            FormClosed += delegate { printDoc.PrintController = printController; };
            // No refresh or zoom is needed yet, because the control is only just getting its
            // document.
            setPageFromPrinter(false);
            // Called directly so the label shows "1" at start, since no page change has been
            // raised yet.
            printPreviewControl_StartPageChanged(null, null);
        }

        /**
         * What Preview view we'll show.
         **/
        private void setViewMode(ViewMode viewMode){
            // Page width is recomputed even when already selected, because its zoom depends on the
            // control's current width. Other modes are skipped if unchanged. The field starts at
            // PAGE_ONE, so an initial PAGE_ONE request changes nothing.
            if (viewMode == ViewMode.PAGE_WIDTH ||
                    viewMode != this.viewMode){
                // Only one page shown at a time :
                printPreviewControl.Rows = 1;
                printPreviewControl.Columns = 1;
                switch (viewMode){
                    case ViewMode.PAGE_WIDTH :
                        printPreviewControl.AutoZoom = false;

                        // Example: control 426 wide gives 411; a page 850 hundredths of an inch
                        // wide gives zoom 411 / 850 ≈ 0.48.
                        double printerWidth = printPreviewControl.Width - 15;
                        double pageWidth = printPreviewControl.Document.DefaultPageSettings.Bounds.Width;
                        double zoom = printerWidth / pageWidth;
                        printPreviewControl.Zoom = zoom;
                        break;
                    case ViewMode.PAGE_100 :
                        printPreviewControl.AutoZoom = false;
                        printPreviewControl.Zoom = 1;
                        break;
                    case ViewMode.PAGE_200 :
                        printPreviewControl.AutoZoom = false;
                        printPreviewControl.Zoom = 2;
                        break;
                    default :
                        printPreviewControl.AutoZoom = true;
                        break;
                }
            }
            this.viewMode = viewMode;
        }

        private void setPageFromPrinter(bool preview){
            // Get the printer settings - particularly size
            printDoc.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;
            // tell the user which printer we're printing to
            tsLabelPrinterName.Text = printDialog.PrinterSettings.PrinterName;
            // Tell the system which printer we're using
            printDialog.Document = printDoc;
            // And preview it - if required (ie after closing the printDialog)
            printPreviewControl.Document = printDoc;
            if (preview){
                // Regenerates the pages with the new page settings, then reapplies the view so
                // page-width zoom fits the new page.
                printPreviewControl.InvalidatePreview();
                setViewMode(viewMode);
            }
        }

        // BELOW HERE IS D&D AUTO GENERATED STUFF ETC 
        private void tsButtonPrePage_Click(object sender, EventArgs e){
            // Keeps StartPage from going below the first page.
            if (printPreviewControl.StartPage > 0)
                printPreviewControl.StartPage--;
        }

        private void tsButtonNextPage_Click(object sender, EventArgs e){
            printPreviewControl.StartPage++;
        }

        private void MenuPageFull_Click(object sender, EventArgs e){
            tsDropDownSize.Text = MenuPageFull.Text;
            setViewMode(ViewMode.PAGE_ONE);
        }

        private void MenuPageWidth_Click(object sender, EventArgs e){
            tsDropDownSize.Text = MenuPageWidth.Text;
            setViewMode(ViewMode.PAGE_WIDTH);
        }

        private void MenuPage100_Click(object sender, EventArgs e){
            tsDropDownSize.Text = MenuPage100.Text;
            setViewMode(ViewMode.PAGE_100);
        }

        private void MenuPage200_Click(object sender, EventArgs e){
            tsDropDownSize.Text = MenuPage200.Text;
            setViewMode(ViewMode.PAGE_200);
        }

        private void tsButtonPrint_Click(object sender, EventArgs e){
            // show the windows print dialog
            DialogResult result = printDialog.ShowDialog();
            // On cancel the user may still have picked another printer, so page settings are
            // reloaded.
            if (result == DialogResult.OK){
                // Print user pressed "Print"
                printDoc.PrintController = printController;
                printDoc.Print();
            }
            else
                // Print user didn't print - just refresh preview if a new printer was selected in the dialog
                setPageFromPrinter(true);
        }

        private void printPreviewControl_StartPageChanged(object sender, EventArgs e){
            // Update the page number display
            int page = printPreviewControl.StartPage;
            // StartPage is zero-based; the label is one-based.
            tsLabelPage.Text = (page + 1).ToString();
        }

        private void PrnPreviewForm_ClientSizeChanged(object sender, EventArgs e){
            // Reapplies the current mode so page-width zoom follows the new size.
            setViewMode(viewMode);
        }
        
        /**
         * Localize
         **/
        [System.ComponentModel.Browsable(false)]
        public LocalizeHelp Localize { get { return this.loc; } }

        /**
         * Localize
         **/
        private void InicLocalizeControl() {
            this.Text = loc.Loc(@"Form_PrnPreview");
            //
            this.tsButtonPrePage.ToolTipText = loc.Loc(@"ToolTip_PrePage");
            this.tsButtonNextPage.ToolTipText = loc.Loc(@"ToolTip_NextPage");
            this.tsDropDownSize.ToolTipText = loc.Loc(@"ToolTip_ViewSize");
            this.MenuPageFull.Text = loc.Loc(@"Menu_ViewSize_Page");
            this.MenuPageWidth.Text = loc.Loc(@"Menu_ViewSize_PageWidth");
            this.MenuPage100.Text = loc.Loc(@"Menu_ViewSize_Page100");
            this.MenuPage200.Text = loc.Loc(@"Menu_ViewSize_Page200");
            this.tsButtonPrint.ToolTipText = loc.Loc(@"ToolTip_Print");
        }
    }
}
