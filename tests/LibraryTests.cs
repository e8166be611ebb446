using System.IO;
using System.Text;
using System.Xml;
using Xunit;
using Zendelia;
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

	[Collection("App")]
	public class LibraryTests
	{
		[Fact]
		public void GroupValuesSurviveTheRegisterImage()
		{
			Regs regs = new Regs(null);
			regs.InicProtocol(8, "R", "W", 8, false);
			TestGroup g = new TestGroup();
			g.A.Val = 0x5A; g.Word.Val = 0x1234; g.High.Val = 5;
			g.WriteByteArray(regs);
			Assert.Equal(0x12, regs[2]);
			Assert.Equal(5 << 2, regs[5]);

			TestGroup back = new TestGroup();
			back.ReadByteArray(regs);
			Assert.Equal(new uint[] { 0x5A, 0x1234, 5 }, new[] { back.A.Val, back.Word.Val, back.High.Val });
		}

		[Fact]
		public void GroupXmlRoundTripChecksVersion()
		{
			RegBaseClass.SetVersion(3, 2, 4);
			TestGroup g = new TestGroup();
			g.Word.Val = 777;
			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true })) // as XmlHelp writes
				g.WriteXML(w, true, false, false);

			TestGroup back = new TestGroup();
			using (XmlReader r = XmlReader.Create(new StringReader(sb.ToString())))
			{
				r.MoveToContent();
				Assert.True(back.ReadXML(r, true, false, false, true));
			}
			Assert.Equal(777u, back.Word.Val);

			RegBaseClass.SetVersion(5, 5, 6);
			using (XmlReader r = XmlReader.Create(new StringReader(sb.ToString())))
			{
				r.MoveToContent();
				Assert.False(new TestGroup().ReadXML(r, true, false, false, true));
			}
		}
	}
}
