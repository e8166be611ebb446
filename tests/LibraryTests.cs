/*
 * Tests a register group's two storage paths: packing setting values into the register byte image
 * and unpacking them, and writing the group to XML and reading it back under a version check.
 * TestGroup places A at byte 0, a 16-bit Word from byte 1 and a 3-bit High in the store at byte 4,
 * according to its RegStore attributes, and the image assertions pin that layout. The last test
 * covers XmlHelp saving IXmlStore items with an enum and a null string, and reading a key group
 * that was written with no keys.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;
using Zendelia;
using Zendelia.hide;
using Zendelia.Register;

namespace Tests
{
	[RegName("CIDinterface")] // a group whose text file ships
	public class TestGroup : RegBaseClass
	{
		private REGDec a = new REGDec("c", 0, 255, 1, 1);
		private REGDec word = new REGDec("c", 0, 65535, 300, 1);
		private REGDec high = new REGDec("c", 0, 7, 0, 1);

		[RegStore(0)]
		public REGDec A { get { return a; } set { a = value; } }
		[RegStore(1, 16)]
		public REGDec Word { get { return word; } set { word = value; } }
		[RegStore(4, 3, 10)]
		public REGDec High { get { return high; } set { high = value; } }
	}

	public class StoredKind : IXmlStore
	{
		[XmlStore] public System.DayOfWeek Day { get; set; }
		[XmlStore] public string Note { get; set; }
		public int GetXmlStoreVersion() { return 0; }
	}

	[Collection("App")]
	public class LibraryTests
	{
		// Reads the text's first RegGroup into g as XmlHelp.Load would, with the version check.
		private static bool ReadGroup(RegBaseClass g, string xml)
		{
			using (XmlReader r = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
			{
				r.MoveToContent();
				return g.ReadXML(r, true, false, false, true);
			}
		}

		[Fact]
		public void GroupValuesSurviveTheRegisterImage()
		{
			Regs regs = new Regs(null);
			regs.InicProtocol(8, "R", "W", 8, false);
			TestGroup g = new TestGroup();
			g.A.Val = 0x5A; g.Word.Val = 0x1234; g.High.Val = 5;
			g.WriteByteArray(regs);
			// Word 0x1234 stored from byte 1 goes low byte first, so byte 2 holds 0x12.
			Assert.Equal(0x12, regs[2]);
			// High's store (4, 3, 10) lies 10 bits past byte 4, which is bit 2 of byte 5, so the
			// value 5 appears there as 5 << 2 = 0x14.
			Assert.Equal(5 << 2, regs[5]);

			TestGroup back = new TestGroup();
			back.ReadByteArray(regs);
			Assert.Equal(new uint[] { 0x5A, 0x1234, 5 }, new[] { back.A.Val, back.Word.Val, back.High.Val });
		}

		[Fact]
		public void GroupXmlRoundTripChecksVersion()
		{
			// The version set here goes into the group's XML; after SetVersion(5, 5, 6) near the
			// end, the same text no longer reads.
			RegBaseClass.SetVersion(3, 2, 4);
			TestGroup g = new TestGroup();
			g.Word.Val = 777;
			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true })) // as XmlHelp writes
				g.WriteXML(w, true, false, false);

			TestGroup back = new TestGroup();
			Assert.True(ReadGroup(back, sb.ToString()));
			Assert.Equal(777u, back.Word.Val);

			// written without indenting, every reg element comes back
			g.A.Val = 9; g.High.Val = 3;
			sb.Clear();
			using (XmlWriter w = XmlWriter.Create(sb))
				g.WriteXML(w, true, false, false);
			back = new TestGroup();
			Assert.True(ReadGroup(back, sb.ToString()));
			Assert.Equal(new uint[] { 9, 777, 3 }, new[] { back.A.Val, back.Word.Val, back.High.Val });

			// a group with nothing changed, then another group: this one takes none of its values
			back = new TestGroup();
			// Reading stops at the empty CIDinterface group, so the A of 9 in the following group
			// named Other is not taken and A keeps the 1 that a new group has.
			Assert.True(ReadGroup(back, "<RegGroup name=\"CIDinterface\" version=\"3\" /><RegGroup name=\"Other\" version=\"3\"><reg name=\"A\">9</reg></RegGroup>"));
			Assert.Equal(1u, back.A.Val);

			RegBaseClass.SetVersion(5, 5, 6);
			// The text still carries version 3, and after SetVersion(5, 5, 6) ReadGroup returns
			// false.
			Assert.False(ReadGroup(new TestGroup(), sb.ToString()));
		}

		[Fact]
		public void StoreKeepsEnumsAndNullTextsAndReadsEmptyKeyGroups()
		{
			string file = Path.GetTempFileName();
			XmlHelp x = new XmlHelp("t") { Items = new IXmlStore[] { new StoredKind { Day = System.DayOfWeek.Friday } } };
			x.Save(file);
			StoredKind back = new StoredKind();
			x.Items = new IXmlStore[] { back };
			x.Load(file);
			// The enum comes back as Friday, and the null string comes back as an empty one.
			Assert.Equal(new object[] { System.DayOfWeek.Friday, "" }, new object[] { back.Day, back.Note }); // Note was null

			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment }))
			{
				// WriteKeys with null still writes a group named "empty"; reading it returns false
				// and leaves keys empty, without taking the "full" group's pair that follows.
				XmlHelp.WriteKeys(w, "empty", null);
				XmlHelp.WriteKeys(w, "full", new Dictionary<string, string> { { "k", "v" } });
			}
			var keys = new Dictionary<string, string>();
			string name = null;
			using (XmlReader r = XmlReader.Create(new StringReader(sb.ToString()), new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment }))
			{
				r.MoveToContent();
				Assert.False(XmlHelp.ReadKeys(r, ref name, ref keys));
				Assert.Empty(keys);
			}
			File.Delete(file);
		}
	}
}
