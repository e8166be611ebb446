using System.Windows.Forms;
using Zendelia.Properties;

namespace Zendelia.Printer{
    partial class PrnPreviewForm{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrnPreviewForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsButtonPrePage = new System.Windows.Forms.ToolStripButton();
            this.tsLabelPage = new System.Windows.Forms.ToolStripLabel();
            this.tsButtonNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDropDownSize = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuPageFull = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPageWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPage100 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPage200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.tsLabelPrinterName = new System.Windows.Forms.ToolStripLabel();
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButtonPrePage,
            this.tsLabelPage,
            this.tsButtonNextPage,
            this.toolStripSeparator1,
            this.tsDropDownSize,
            this.toolStripSeparator2,
            this.tsButtonPrint,
            this.tsLabelPrinterName});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(426, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tsButtonPrePage
            // 
            this.tsButtonPrePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonPrePage.Image = Zendelia.Properties.Resources.FillLeftHS;
            this.tsButtonPrePage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonPrePage.Name = "tsButtonPrePage";
            this.tsButtonPrePage.Size = new System.Drawing.Size(23, 22);
            this.tsButtonPrePage.ToolTipText = "Elöző oldal ?";
            this.tsButtonPrePage.Click += new System.EventHandler(this.tsButtonPrePage_Click);
            // 
            // tsLabelPage
            // 
            this.tsLabelPage.AutoSize = false;
            this.tsLabelPage.Name = "tsLabelPage";
            this.tsLabelPage.Size = new System.Drawing.Size(30, 22);
            this.tsLabelPage.Text = "0";
            // 
            // tsButtonNextPage
            // 
            this.tsButtonNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonNextPage.Image = Zendelia.Properties.Resources.FillRightHS;
            this.tsButtonNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonNextPage.Name = "tsButtonNextPage";
            this.tsButtonNextPage.Size = new System.Drawing.Size(23, 22);
            this.tsButtonNextPage.ToolTipText = "Következő Oldal ?";
            this.tsButtonNextPage.Click += new System.EventHandler(this.tsButtonNextPage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsDropDownSize
            // 
            this.tsDropDownSize.AutoSize = false;
            this.tsDropDownSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuPageFull,
            this.MenuPageWidth,
            this.MenuPage100,
            this.MenuPage200});
            this.tsDropDownSize.Image = Zendelia.Properties.Resources.ActualSizeHS;
            this.tsDropDownSize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsDropDownSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDropDownSize.Name = "tsDropDownSize";
            this.tsDropDownSize.Size = new System.Drawing.Size(150, 22);
            this.tsDropDownSize.Text = "Egy oldal ?";
            this.tsDropDownSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsDropDownSize.ToolTipText = "Nézet";
            // 
            // MenuPageFull
            // 
            this.MenuPageFull.Name = "MenuPageFull";
            this.MenuPageFull.Size = new System.Drawing.Size(158, 22);
            this.MenuPageFull.Text = "Egy oldal ?";
            this.MenuPageFull.Click += new System.EventHandler(this.MenuPageFull_Click);
            // 
            // MenuPageWidth
            // 
            this.MenuPageWidth.Name = "MenuPageWidth";
            this.MenuPageWidth.Size = new System.Drawing.Size(158, 22);
            this.MenuPageWidth.Text = "Oldalszélesség ?";
            this.MenuPageWidth.Click += new System.EventHandler(this.MenuPageWidth_Click);
            // 
            // MenuPage100
            // 
            this.MenuPage100.Name = "MenuPage100";
            this.MenuPage100.Size = new System.Drawing.Size(158, 22);
            this.MenuPage100.Text = "100% ?";
            this.MenuPage100.Click += new System.EventHandler(this.MenuPage100_Click);
            // 
            // MenuPage200
            // 
            this.MenuPage200.Name = "MenuPage200";
            this.MenuPage200.Size = new System.Drawing.Size(158, 22);
            this.MenuPage200.Text = "200 % ?";
            this.MenuPage200.Click += new System.EventHandler(this.MenuPage200_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsButtonPrint
            // 
            this.tsButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonPrint.Image = Zendelia.Properties.Resources.PrintHS;
            this.tsButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonPrint.Name = "tsButtonPrint";
            this.tsButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.tsButtonPrint.ToolTipText = "Nyomtatás ?";
            this.tsButtonPrint.Click += new System.EventHandler(this.tsButtonPrint_Click);
            // 
            // tsLabelPrinterName
            // 
            this.tsLabelPrinterName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsLabelPrinterName.Name = "tsLabelPrinterName";
            this.tsLabelPrinterName.Size = new System.Drawing.Size(117, 22);
            this.tsLabelPrinterName.Text = "tsLabel Printer Name";
            this.tsLabelPrinterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl.Location = new System.Drawing.Point(0, 25);
            this.printPreviewControl.Name = "printPreviewControl";
            this.printPreviewControl.Size = new System.Drawing.Size(426, 500);
            this.printPreviewControl.TabIndex = 2;
            this.printPreviewControl.StartPageChanged += new System.EventHandler(this.printPreviewControl_StartPageChanged);
            // 
            // PrnPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 525);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.toolStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "PrnPreviewForm";
            this.Text = "PrnPreviewForm";
            this.ClientSizeChanged += new System.EventHandler(this.PrnPreviewForm_ClientSizeChanged);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ToolStrip toolStrip;
        private ToolStripButton tsButtonPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tsLabelPrinterName;
        private ToolStripButton tsButtonPrePage;
        private ToolStripButton tsButtonNextPage;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton tsDropDownSize;
        private PrintPreviewControl printPreviewControl;
        private ToolStripLabel tsLabelPage;
        private ToolStripMenuItem MenuPageFull;
        private ToolStripMenuItem MenuPageWidth;
        private ToolStripMenuItem MenuPage100;
        private ToolStripMenuItem MenuPage200;
    }
}
