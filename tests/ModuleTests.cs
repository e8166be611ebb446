using System.IO;
using MelneTor;
using Xunit;
using Zendelia;
using Zendelia.DebugTrace;
using Zendelia.FW.Hdl;
using Zendelia.hide;

namespace Tests
{
	[Collection("App")]
	public class ModuleTests
	{
		private static Os18Control NewControl()
		{
			Os18Control os = new Os18Control();
			os.EnableOldCommand = true;
			os.REG.InicProtocol(256, "R", "W", 4, true); // as mainForm.inicZendelia
			new TestGroup().WriteByteArray(os.REG);       // bytes 0-2 and 5 valid
			return os;
		}

		private static void Reply(Os18Control os, params string[] texts)
		{
			foreach (string t in texts) CommandTests.Reply(os, t);
		}

		// XOR-coded module block: start key, then each byte XORed with the key raised by 199.
		private static string Xor(byte key, params byte[] bytes)
		{
			string s = key.ToString("X2");
			foreach (byte b in bytes) { key += 199; s += ((byte)(b ^ key)).ToString("X2"); }
			return s;
		}

		// Replies to @RA, @RB, @M and @G; returns what the end callback got.
		private static bool? Identify(Os18Control os, SysComm sc, string ra)
		{
			bool? got = null;
			sc.CommGetSysProfil((isOk, t) => got = isOk && t == sc.SysProf);
			Reply(os, ra, Xor(0x77, 1, 0x34, 0x12, 3, 0, 9, 0, 0, 0, 8, 0),
				Xor(0x20, 0x78, 0x56, 0x34, 0x12, 0xFF, 3, 0x10, 0x27, 0x20, 0x4E, 7, 0, 0, 0, 0, 4), "000A0010");
			return got;
		}

		[Fact]
		public void IdentificationDecodesProfileLimitsAndAccounts()
		{
			Os18Control os = NewControl();
			SysComm sc = new SysComm(os);
			Assert.True(Identify(os, sc, Xor(0x10, 1, 0x34, 0x12, 3, 0, 2, 1, 0, 0, 6, 5)));
			Assert.Equal(new object[] { 0x0102, 0x0506, 9, 8, 0x1234 }, new object[] { (int)sc.SysProf.SystemID1.ClientID,
				(int)sc.SysProf.UserKey1, (int)sc.SysProf.SystemID2.ClientID, (int)sc.SysProf.UserKey2, (int)sc.SysProf.SystemID1.Freq });
			Assert.Equal(new[] { 0x12345678, 0x03FF, 10000, 20000, 7, 4, 10, 16 }, new[] { (int)sc.SerialNumber, sc.OptionLimits,
				sc.FreqMin, sc.FreqMax, sc.ErrorCode, sc.HwRegVer, sc.AccontA, sc.AccontB });
		}

		[Fact]
		public void IdentificationErrorReplyFails()
		{
			Os18Control os = NewControl();
			SysComm sc = new SysComm(os);
			Assert.False(Identify(os, sc, "!ERR"));
			Assert.False(sc.IsSysGet);
		}

		[Fact]
		public void ReadRegistersFillsTheGroup()
		{
			Os18Control os = NewControl();
			bool? end = null;
			os.RegsReadEnd += (s, isOk) => end = isOk;
			os.REG.ReadHw(true);
			Reply(os, "5A341200", "14000000"); // R00 and R05, four bytes each
			Assert.True(end);
			TestGroup g = new TestGroup();
			g.ReadByteArray(os.REG);
			Assert.Equal(new uint[] { 0x5A, 0x1234, 5 }, new[] { g.A.Val, g.Word.Val, g.High.Val });
		}

		[Fact]
		public void ReadShortReplyFails()
		{
			Os18Control os = NewControl();
			bool? end = null;
			os.RegsReadEnd += (s, isOk) => end = isOk;
			os.REG.ReadHw(true);
			Reply(os, "5A34");
			Assert.False(end);
			Assert.True(os.COMM.IsFree);
		}

		private static SysProfil Profile()
		{
			return new SysProfil("t") { SystemID1 = new SystemID(new byte[9]), SystemID2 = new SystemID(new byte[9]) };
		}

		[Fact]
		public void WriteProfileThenRegisters()
		{
			Os18Control os = NewControl();
			bool? put = null, end = null;
			os.RegsWriteEnd += (s, isOk) => end = isOk;
			new SysComm(os).CommPutSysProfil(Profile(), 10, 300, (isOk, t) => { put = isOk; os.REG.WriteHW(true); });
			Reply(os, "", "", "", "", ""); // @WA, @WB, @P, W00, W05
			Assert.True(put);
			Assert.True(end);
		}

		[Fact]
		public void WriteErrorReplyFails()
		{
			Os18Control os = NewControl();
			bool? put = null, end = null;
			os.RegsWriteEnd += (s, isOk) => end = isOk;
			new SysComm(os).CommPutSysProfil(Profile(), 10, 300, (isOk, t) => put = isOk);
			Reply(os, "!ERR", "", "");
			Assert.False(put);
			os.REG.WriteHW(true);
			Reply(os, "!ERR");
			Assert.False(end);
			Assert.True(os.COMM.IsFree);
		}

		[Fact]
		public void FirmwareFileLoadsAndBrokenRowIsRefused()
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, new[] { ";Ver\t_12", ";Name\tRL3", ":0A1B2C", ":FF", ":" });
			FwData fw = new FwData(0);
			Assert.True(fw.LoadFile(path));
			Assert.Equal(new object[] { FwType.PIC18FX52X, 2, "_12", "RL3", 2, 4 },
				new object[] { fw.HdlType, fw.HdlTypeNumber, fw.HdlVer, fw.HdlName, fw.Lenght, fw.AllByte });
			Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C }, fw.Bytes);
			File.WriteAllLines(path, new[] { ";Ver\t_12", ":0A1", ":" });
			Assert.False(fw.LoadFile(path));
			Assert.Equal(FwType.NONE, fw.HdlType);
			File.Delete(path);
		}

		[Fact]
		public void TraceFramesBecomeRecords()
		{
			Os18Control os = NewControl();
			// '!', id, time (22 bits, low 2 bits of byte 3 = parameter count), parameters
			foreach (int c in new[] { '!', 0, 0, 0, 4, '!', 1, 0, 1, 6, 0x34, 0x12 })
				os.DBG.StatReadChar(c);
			TraceData[] traces = { new TraceData(null, 0, 0), new TraceData(null, 0, 1) };
			traces[1].Format = "v=%sx";
			TraceRecord.ResetTimes();
			TraceRecord first = new TraceRecord(os.DBG.TraceQ.Dequeue(), traces);
			TraceRecord rec = new TraceRecord(os.DBG.TraceQ.Dequeue(), traces);
			Assert.Equal(0.032, first.AbsTime_ms, 6);
			Assert.Equal(2.08, rec.AbsTime_ms, 6);
			Assert.EndsWith("v=1234", rec.ToString());
		}

		[Fact]
		public void AlarmEventsAreDecoded()
		{
			Os18Control os = NewControl();
			foreach (char c in "5011018 123E13001005\x14[RRR011234-----0A0312 1A3]\x14")
				os.EV.StatReadChar(c);
			SurguardEvent cid = os.EV.EventQ.Dequeue(), rep = os.EV.EventQ.Dequeue();
			Assert.Equal(new object[] { SurguardEvent.EvType.CONTACTID, 123, SurguardEvent.EvQualifier.NEW, 130, 1, 5 },
				new object[] { cid.evType, cid.accont, cid.evQualifier, cid.eventCode, cid.group, cid.zone });
			Assert.Equal(new object[] { SurguardEvent.EvType.E42, 1, 1234, 0xA3, 3, 2 },
				new object[] { rep.evType, rep.recId, rep.accont, rep.eventCode, rep.repRecId, rep.repTerero });
		}
	}
}
