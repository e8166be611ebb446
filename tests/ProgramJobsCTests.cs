/*
 * Tests an account's printed pages and the help documents menu. The print tests call the private
 * page handler of PrintAccClass directly and draw onto a bitmap, so no printer or preview dialog
 * is needed. The help tests build HelpSrc from temporary XML files in the help layout. Get and Set
 * read and write private instance fields by name.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MelneTor;
using Xunit;
using Zendelia.Help;
using Zendelia.hide;
using Zendelia.Printer;
using Zendelia.Register;

namespace Tests
{
	/// <summary>
	/// Jobs 7 and 11: an account's print pages, and the help documents menu from Help/help.xml.
	/// </summary>
	[Collection("App")]
	public class ProgramJobsCTests
	{
		const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;

		static object Get(object o, string name)
		{
			return o.GetType().GetField(name, Priv).GetValue(o);
		}

		static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, Priv).SetValue(o, value);
		}

		[Fact]
		public void AccountPrintsHeaderAndEveryRegisterGroup()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				// PrintAccClass's page loop on mainForm's registers, onto a bitmap page: no printer, no modal preview.
				// The print objects are set as its BeginPrint does (which reads the printer's colour setting).
				PrintAccClass acc = (PrintAccClass)FormatterServices.GetUninitializedObject(typeof(PrintAccClass));
				PrnHeaderClass header = new PrnHeaderClass(new PrnHeaderClass.HeaderInfo("Alice") { LeftTop = "0042", TextBox = "Gate 1234" });
				PrintRegsClass[] prints = ((XmlHelp)Get(f, "userXml")).Regs.Select(r => new PrintRegsClass(r)).ToArray();
				Set(acc, "prnDoc", new PrintDocument { DocumentName = SetsAppl.TitleText });
				Set(acc, "printHeader", header);
				Set(acc, "prints", prints);
				MethodInfo printPage = typeof(PrintAccClass).GetMethod("prnDoc_PrintPage", Priv);
				int pages = 0;
				using (Bitmap bmp = new Bitmap(850, 1100))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					PrintPageEventArgs e;
					do
					{
						// A fresh event object is made for each page, and the handler sets
						// HasMorePages to ask for the next one.
						e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
						printPage.Invoke(acc, new object[] { null, e });
						pages++;
					} while (e.HasMorePages && pages < 20);
				}
				Assert.InRange(pages, 2, 19);
				// The footer advances the page counter once per page from its start at 1, so N
				// pages leave it at N + 1.
				Assert.Equal(pages + 1, header.Page); // a footer on every page
				Assert.Equal(f.regs.Length, prints.Length);
				Assert.All(prints, p => Assert.False(p.IsPrint)); // every group printed to its end
			}
			finally { f.Close(); }
		}

		[Fact]
		public void HeaderTextBoxOnlyOnFirstPage()
		{
			using (Bitmap bmp = new Bitmap(850, 1100))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				PrnHeaderClass h = new PrnHeaderClass(new PrnHeaderClass.HeaderInfo("Alice") { LeftTop = "0042", TextBox = "Gate 1234\r\nDog in the yard" });
				float[] top = new float[2];
				for (int page = 0; page < 2; page++)
				{
					// The print area is reset to the same rectangle on each page, so the two tops
					// can be compared.
					h.PrintRecF = new RectangleF(50, 50, 750, 1000);
					h.PrintHeader_PrintPage(g, false);
					top[page] = h.PrintRecF.Y;
					h.PrintFooter_PrintPage(g, "RenteLio Magic"); // next page
				}
				// The text box is printed only under the first page's header, so the area left
				// below it starts lower on page one.
				Assert.True(top[0] > top[1]);
			}
		}

		[Fact]
		public void HelpMenuListsTheShippedHelpXml()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			try
			{
				// The items come from the shipped help file, with the link target kept in each
				// item's Tag.
				ToolStripItem[] items = ((ToolStripMenuItem)Get(f, "menuHelpFolder")).DropDownItems.Cast<ToolStripItem>().ToArray();
				Assert.Equal(new[] { "Web site", "Support mail" }, items.Select(i => i.Text));
				Assert.Equal(new object[] { "http://www.velberia.example/", "mailto:support@vendor.example" }, items.Select(i => i.Tag));
				Assert.All(items, i => Assert.NotNull(i.Image)); // web and mail icons
			}
			finally { f.Close(); }
		}

		/// <summary>
		/// The file declares its default language, one en-US language, a document path, a separator
		/// entry and a web link.
		/// </summary>
		static string HelpXml(string defLng)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<HelpGroup><defLng>" + defLng + "</defLng><lngs><HelpLng><lng>en-US</lng><items>"
				+ "<HelpItem><menu>Manual</menu><path>manual.pdf</path></HelpItem>"
				+ "<HelpItem><menu>===</menu><path>-</path></HelpItem>"
				+ "<HelpItem><menu>Site</menu><path>https://www.velberia.example/</path></HelpItem></items></HelpLng></lngs></HelpGroup>");
			return file;
		}

		[Fact]
		public void HelpOfAnotherLanguageFallsBackToDefaultWithFilesBesideTheXml()
		{
			string file = HelpXml("en-US");
			// hu-HU is not in the file, so the default language's items are used. The relative
			// document path is resolved against the XML file's folder.
			ToolStripItem[] items = new HelpSrc(file).GetTsMenuItems("hu-HU", null);
			Assert.Equal(Path.GetDirectoryName(file) + @"\manual.pdf", items[0].Tag);
			Assert.NotNull(items[0].Image); // pdf icon
			Assert.IsType<ToolStripSeparator>(items[1]);
			Assert.Equal("https://www.velberia.example/", items[2].Tag); // a web link stays as given
			File.Delete(file);
		}

		[Fact]
		public void HelpXmlWithoutItsDefaultLanguageIsRejected()
		{
			// A default language that is missing from the listed languages makes the constructor
			// throw.
			string file = HelpXml("de-DE");
			Assert.Equal("Xml file error!", Assert.Throws<Exception>(() => new HelpSrc(file)).Message);
			File.Delete(file);
		}
	}
}
