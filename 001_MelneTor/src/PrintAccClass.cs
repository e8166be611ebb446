/*
 * Prints a set of register objects with a header and footer. The constructor hooks handlers onto
 * the print dialog's PrintDocument, fills the header data from the first item when that item is a
 * UserInfo, and shows a preview form modally. It unhooks the handlers once the form closes.
 * BeginPrint builds one PrintRegsClass per register and resets the position. PrintPage draws the
 * header, then registers from that position until one reports more to print, then the footer.
 */
namespace MelneTor {
	/// <summary>
	/// User printing class
	/// </summary>
	public class PrintAccClass {
		#region private values
		private Zendelia.Printer.PrnPreviewForm ppForm;
		private UserInfo ui;
		private System.Drawing.Printing.PrintDocument prnDoc;
		private Zendelia.Register.RegBaseClass[] regs;
		private Zendelia.Register.PrintRegsClass[] prints;
		private Zendelia.Printer.PrnHeaderClass.HeaderInfo hInfo;
		private Zendelia.Printer.PrnHeaderClass printHeader;

		private int printCount;
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data">Context</param>
		/// <param name="printDialog">PrintDialog</param>
		public PrintAccClass(Zendelia.hide.XmlHelp data, System.Windows.Forms.PrintDialog printDialog) {
			// Works on the dialog's own document, so the name and handlers set here apply to
			// anything else using that dialog until they are removed below.
			this.prnDoc = printDialog.Document;
			this.prnDoc.DocumentName = SetsAppl.TitleText;
			this.prnDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prnDoc_PrintPage);
			this.prnDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_EndPrint);
			this.prnDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_BeginPrint);
			#region เธชเธฃเนเธฒเธ RegBase[], UserInfo files
			regs = data.Regs;
			hInfo = new Zendelia.Printer.PrnHeaderClass.HeaderInfo("????");
			if (data.Items != null && data.Items[0] is UserInfo) {
				ui = (UserInfo)data.Items[0];
				// d4 pads the account number to at least four digits: 12 prints as 0012.
				hInfo.LeftTop = ui.Accont.ToString("d4");
				hInfo.RightTop = ui.UserName;
				hInfo.LeftBotton = ui.LastModify.ToShortDateString();
				hInfo.RightBottom = ui.PatternName;
				hInfo.TextBox = ui.UserDesc;
				hInfo.LeftImage = Properties.Resources.RenteLio3_3D_256;
			}
			#endregion
			ppForm = new Zendelia.Printer.PrnPreviewForm(printDialog);
			// ShowDialog blocks until the preview closes, so every print event fires while the
			// handlers are attached.
			ppForm.ShowDialog();
			ppForm.Dispose();
			// Removing a newly built delegate works because delegates compare by target and
			// method, so this detaches exactly this instance's handlers.
			this.prnDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this.prnDoc_PrintPage);
			this.prnDoc.EndPrint -= new System.Drawing.Printing.PrintEventHandler(this.prnDoc_EndPrint);
			this.prnDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(this.prnDoc_BeginPrint);
		}
		#region Event from print context
		private void prnDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			this.printHeader = new Zendelia.Printer.PrnHeaderClass(hInfo);
			this.printHeader.Monocrome = !this.prnDoc.DefaultPageSettings.Color;
			#region Create array of Print form the register value
			prints = new Zendelia.Register.PrintRegsClass[this.regs.Length];
			for (int x = 0; x < this.regs.Length; x++) {
				prints[x] = new Zendelia.Register.PrintRegsClass(this.regs[x]);
			}
			#endregion
			// Reset at the start of each print run, so a later run starts again at the first
			// register.
			this.printCount = 0;
		}

		private void prnDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			// Mono's printer page (it has no clip area) draws text in points but shapes in 1/100 inch:
			// drawing all in points scaled to 1/100 inch makes them agree.
			if (e.Graphics.VisibleClipBounds.IsEmpty) {
				e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
				e.Graphics.ResetTransform(); // the same Graphics serves every page
				// One point is 1/72 inch, so 100 units meant as 1/100 inch scale to 72 points,
				// which is one inch.
				e.Graphics.ScaleTransform(0.72f, 0.72f);
			}
			this.printHeader.PrintRecF = new System.Drawing.RectangleF((float)e.MarginBounds.X, (float)e.MarginBounds.Y, (float)e.MarginBounds.Width, (float)e.MarginBounds.Height);
			this.printHeader.PrintHeader_PrintPage(e.Graphics, false);
			Zendelia.Register.PrintRegsClass.printRectF = this.printHeader.PrintRecF;
			#region Print register
			while (this.printCount < this.prints.Length) {
				// printCount advances only when this call returns true and IsPrint is false. When
				// the call returns true and IsPrint is true, another page is requested and
				// printing resumes at this same register there.
				if (this.prints[this.printCount].PrintReg_PrintPage(e.Graphics)) {
					if (this.prints[this.printCount].IsPrint) {
						e.HasMorePages = true;
						break;
					}
					else
						this.printCount++;
				}
			}
			#endregion
			// Drawn on every page, including a page that asks for more pages.
			this.printHeader.PrintFooter_PrintPage(e.Graphics, this.prnDoc.DocumentName);
		}

		private void prnDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e) { }
		#endregion
	}
}
