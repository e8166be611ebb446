/*
 * Drives the main window and its Os18Control through whole exchanges with a simulated module.
 * Replies go in through CommandTests.Reply, one for each waiting command, while Next peeks at the
 * COMM queue so a test can see a batch of commands before answering it. Ident starts the
 * identification step that a handler runs after connecting, and Module answers its four profile
 * reads; each test picks a handler by its callback name and then answers whatever that handler
 * sends. The remaining tests use a bare control for register reads and writes, plus firmware file
 * parsing, the hardware combo, trace frame timing and alarm event decoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MelneTor;
using Xunit;
using Zendelia;
using Zendelia.DebugTrace;
using Zendelia.FW.Hdl;
using Zendelia.hide;
using Zendelia.Register;

namespace Tests
{
	[Collection("App")]
	public class ModuleTests
	{
		private static Os18Control NewControl()
		{
			// A bare control not tied to a window; the read tests answer each R command with four
			// bytes, matching this protocol setup.
			Os18Control os = new Os18Control();
			os.EnableOldCommand = true;
			os.REG.InicProtocol(256, "R", "W", 4, true); // as mainForm.inicZendelia
			new TestGroup().WriteByteArray(os.REG);       // bytes 0-2 and 5 valid
			return os;
		}

		private static void Reply(Os18Control os, params string[] texts)
		{
			// Each text answers the next waiting command, so the texts must follow the order in
			// which the commands are sent.
			foreach (string t in texts) CommandTests.Reply(os, t);
		}

		// The step after a handler's connect check: a SysComm on the main window's control (as
		// os18Control_PortOpen makes it) reads the module's profile for the handler's callback.
		private static void Ident(mainForm f, string callBack)
		{
			SysComm sc = new SysComm(f.os18Control);
			// The field is private, so it is set through reflection before the profile read
			// starts.
			typeof(mainForm).GetField("sysComm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, sc);
			// The callback is bound by name, so a renamed handler makes CreateDelegate throw an
			// ArgumentException here.
			sc.CommGetSysProfil((SysComm.CallBackEnd)Delegate.CreateDelegate(typeof(SysComm.CallBackEnd), f, callBack));
		}

		// The module's replies to @RA, @RB, @M and @G: profile p, limits that just fit the current
		// profile, no error code, accounts A = accA and B = 16; blockA replaces the @RA reply.
		private static void Module(mainForm f, SysProfil p, int accA, string blockA = null)
		{
			SystemID cur = SetupForm.CurrentSysProfil.SystemID1;
			// Little-endian fields: the first four bytes give the serial that the log shows as
			// 12345678, followed by the current profile's options, its frequency twice, zeros, and
			// the highest register version as the last byte.
			byte[] lim = { 0x78, 0x56, 0x34, 0x12, (byte)cur.Options, (byte)(cur.Options >> 8), (byte)cur.Freq, (byte)(cur.Freq >> 8),
				(byte)cur.Freq, (byte)(cur.Freq >> 8), 0, 0, 0, 0, 0, (byte)RegBaseClass.verMax };
			// The @G reply is account A as four hex digits followed by 0010 for account B 16; for
			// accA 12 this is "000C0010".
			Reply(f.os18Control, blockA ?? Block(p.SystemID1, p.UserKey1), Block(p.SystemID2, p.UserKey2),
				SysComm.bytesToMessXor(lim, true), accA.ToString("X4") + "0010");
		}

		private static string Block(SystemID id, int key)
		{
			// The nine ID bytes, then the user key low byte first in bytes 9 and 10, so a key of
			// 0x0506 ends the block with 06 05.
			byte[] b = new byte[11];
			id.ByteBlokk.CopyTo(b, 0);
			b[9] = (byte)key;
			b[10] = (byte)(key >> 8);
			return SysComm.bytesToMessXor(b, true);
		}

		// Queues an empty command, which COMM runs without sending; its callback copies the commands
		// queued behind it, so a batch is seen before its first command goes out.
		private static List<string> Next(Os18Control os)
		{
			List<string> sent = new List<string>();
			// CommandQ is private to Command and is read through reflection when the empty command
			// completes.
			FieldInfo q = typeof(Command).GetField("CommandQ", BindingFlags.NonPublic | BindingFlags.Instance);
			// Empty entries, including the queued empty command itself, are left out.
			os.COMM.SendAsync("", r => sent.AddRange(((Queue<AsyncCommand>)q.GetValue(os.COMM)).Select(c => c.comm).Where(c => c != "")), null);
			return sent;
		}

		// The main window with its log cleared (the log file is kept from window to window).
		internal static mainForm Open()
		{
			string dir;
			mainForm f = AppMain.Open(out dir);
			// Clearing the log first lets each test search it for its own lines only.
			ProgramJobsBTests.Call(f, "menuLogClear_Click", null, null);
			return f;
		}

		// A user file for account 12 (AlarmCode1 0x22), saved and loaded as mainForm does.
		private static mainForm OpenWithUser()
		{
			mainForm f = Open();
			// These are the values the tests check later: the name Alice after identification, and
			// AlarmCode1 0x22 in the write test.
			ProgramJobsBTests.User(f).Accont = 12;
			ProgramJobsBTests.User(f).UserName = "Alice";
			ProgramJobsBTests.Reg(f.regs[0], "AlarmCode1").Val = 0x22;
			ProgramJobsBTests.Call(f, "saveUser");
			ProgramJobsBTests.Call(f, "loadUser", 12);
			return f;
		}

		[Fact]
		public void PortOpenIdentifiesTheModuleAndLoadsItsUser()
		{
			mainForm f = OpenWithUser();
			try
			{
				UserInfo u = ProgramJobsBTests.User(f);
				// The name is cleared so that a later "Alice" shows the user file was loaded
				// again.
				u.UserName = "";
				// Both IDs have 77 in byte 5, which the log reports as client IDs 77, 77.
				SysProfil other = new SysProfil("other") { SystemID1 = new SystemID(new byte[] { 1, 2, 3, 4, 5, 77, 0, 0, 0 }) };
				other.SystemID2 = other.SystemID1;
				Ident(f, "callBackPortOpenEnd");
				Module(f, other, 12);
				Assert.Contains("The module belongs to other systems (client IDs 77, 77).", ProgramJobsBTests.Log(f));
				Ident(f, "callBackPortOpenEnd");
				// The first profile read fails, and the user name stays empty.
				Reply(f.os18Control, "!ERR", "", "", "");
				Assert.Contains("The module could not be identified.", ProgramJobsBTests.Log(f));
				Assert.Equal("", u.UserName);
				Ident(f, "callBackPortOpenEnd");
				Module(f, SetupForm.CurrentSysProfil, 12, "0"); // profile A that does not decode
				Assert.Equal("", u.UserName);

				Ident(f, "callBackPortOpenEnd");
				Module(f, SetupForm.CurrentSysProfil, 12);
				// The serial comes from the limits block and the CLID values from the current
				// profile's IDs.
				Assert.Contains("SN:12345678, CLID:9,8", ProgramJobsBTests.Log(f));
				Assert.Equal("Alice", u.UserName);
				// Account 12 from the @G reply selects the user file saved for 12, which restores
				// Alice.
				Assert.EndsWith("User 0012 loaded.", ProgramJobsBTests.Log(f).TrimEnd());
			}
			finally { f.Close(); }
		}

		[Fact]
		public void ReadPutsTheModuleBytesInTheProgramsRegisters()
		{
			mainForm f = OpenWithUser();
			try
			{
				// The module's memory: the user's settings with AlarmCode1 0x33.
				Regs mem = new Regs(null);
				mem.InicProtocol(256, "R", "W", 4, true);
				// AlarmCode1 is 0x33 only while the groups are packed into mem and is then set
				// back to 0x22, so 0x33 after the read can only come from the replies.
				ProgramJobsBTests.Reg(f.regs[0], "AlarmCode1").Val = 0x33;
				foreach (RegBaseClass r in f.regs) r.WriteByteArray(mem);
				ProgramJobsBTests.Reg(f.regs[0], "AlarmCode1").Val = 0x22;

				Ident(f, "callBackHwRead1");
				// Queued behind the profile reads that Ident started, so by the time it runs the
				// read handler has queued its R commands behind it.
				List<string> reads = Next(f.os18Control);
				Module(f, SetupForm.CurrentSysProfil, 7);
				foreach (string r in reads)
				{
					// Each read is R plus a two-digit hex address; "R10", for example, is answered
					// with mem bytes 0x10 to 0x13 as eight hex digits, and & 0xFF wraps addresses
					// past 0xFF back to 0.
					int a = Convert.ToInt32(r.Substring(1, 2), 16);
					Reply(f.os18Control, string.Concat(Enumerable.Range(a, 4).Select(i => mem[i & 0xFF].ToString("X2"))));
				}
				Assert.Equal(0x33u, ProgramJobsBTests.Reg(f.regs[0], "AlarmCode1").Val);
				// The account in the log is the 7 from Module's @G reply, not the loaded user's
				// 12.
				Assert.Contains("Settings of account 0007 read from the module.", ProgramJobsBTests.Log(f));
			}
			finally { f.Close(); }
		}

		[Fact]
		public void WriteSendsTheProfileAccountAndRegistersOfTheLoadedUser()
		{
			mainForm f = OpenWithUser();
			try
			{
				Ident(f, "callBackHwWrite1");
				// put catches the @WA, @WB and @P queued after identification, and writes catches
				// the W lines queued behind those three.
				List<string> put = Next(f.os18Control);
				Module(f, SetupForm.CurrentSysProfil, 12);
				List<string> writes = Next(f.os18Control);
				Reply(f.os18Control, "", "", ""); // @WA, @WB, @P
				// One empty acknowledgement for each W line.
				Reply(f.os18Control, writes.Select(w => "").ToArray());
				Assert.Contains("Account 0012 written to the module.", ProgramJobsBTests.Log(f));

				SysProfil p = SetupForm.CurrentSysProfil;
				byte[][] ids = { new byte[11], new byte[11] };
				for (int i = 0; i < 2; i++)
				{
					Assert.StartsWith(i == 0 ? "@WA" : "@WB", put[i]);
					// Each @WA or @WB body must decode back into an 11-byte block.
					Assert.True(SysComm.messXorToBytes(put[i].Substring(3), ids[i], true));
				}
				// The trailing bytes 6, 5 and 8, 7 are the two user keys, low byte first.
				Assert.Equal(p.SystemID1.ByteBlokk.Concat(new byte[] { 6, 5 }), ids[0]);
				Assert.Equal(p.SystemID2.ByteBlokk.Concat(new byte[] { 8, 7 }), ids[1]);
				Assert.StartsWith("@P", put[2]);
				// @P carries the account twice as four hex digits each, for example "@P000C000C"
				// for 12.
				Assert.Equal(new[] { 12, 12 }, new[] { Convert.ToInt32(put[2].Substring(2, 4), 16), Convert.ToInt32(put[2].Substring(6), 16) });

				// The W lines (address, then bytes) as the module stores them, read back into a group.
				Regs mem = new Regs(null);
				mem.InicProtocol(256, "R", "W", 4, true);
				foreach (string w in writes)
					for (int i = 3; i < w.Length; i += 2)
						mem[Convert.ToInt32(w.Substring(1, 2), 16) + i / 2 - 1] = Convert.ToByte(w.Substring(i, 2), 16);
				RegBaseClass back = (RegBaseClass)f.regs[0].Clone();
				// Reset to absolute defaults first, so an AlarmCode1 of 0x22 can only come from
				// the written bytes.
				back.AllRestoreAbsDef(true);
				back.ReadByteArray(mem);
				Assert.Equal(0x22u, ProgramJobsBTests.Reg(back, "AlarmCode1").Val);
			}
			finally { f.Close(); }
		}

		[Fact]
		public void SpecHwRestartsTimeLimitAndClearsProfile()
		{
			mainForm f = Open();
			try
			{
				Ident(f, "callBackHwTLimit1");
				// The time-limit handler is expected to queue a single L command.
				List<string> sent = Next(f.os18Control);
				Module(f, SetupForm.CurrentSysProfil, 12);
				Reply(f.os18Control, "");
				Assert.Equal(new[] { "L" }, sent);
				// User:12,16 shows both accounts from the @G reply.
				Assert.Contains("SN:12345678, User:12,16", ProgramJobsBTests.Log(f));
				Assert.EndsWith("Time limit restarted.", ProgramJobsBTests.Log(f).TrimEnd());

				Ident(f, "callBackHwTLimit1");
				Module(f, SetupForm.CurrentSysProfil, 12);
				// An error reply to L ends with the abort message instead of the restart message.
				Reply(f.os18Control, "!ERR");
				Assert.EndsWith("Writing the module aborted.", ProgramJobsBTests.Log(f).TrimEnd());

				Ident(f, "callBackClrProf");
				sent = Next(f.os18Control);
				Module(f, SetupForm.CurrentSysProfil, 12);
				Reply(f.os18Control, "", "");
				// Clearing the profile sends two writes with the + prefix, both answered empty.
				Assert.Equal(new[] { "+W850000", "+W900000" }, sent);
				Assert.EndsWith("Profile cleared in the module.", ProgramJobsBTests.Log(f).TrimEnd());
			}
			finally { f.Close(); }
		}

		[Fact]
		public void ReadShortReplyFails()
		{
			Os18Control os = NewControl();
			bool? end = null;
			os.RegsReadEnd += (s, isOk) => end = isOk;
			// A reply shorter than the four bytes the read asks for ends the read with false and
			// frees COMM.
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
		public void WriteErrorReplyFails()
		{
			Os18Control os = NewControl();
			bool? put = null, end = null;
			os.RegsWriteEnd += (s, isOk) => end = isOk;
			// The profile write is answered with !ERR and then two empty replies, and its callback
			// reports false.
			new SysComm(os).CommPutSysProfil(Profile(), 10, 300, (isOk, t) => put = isOk);
			Reply(os, "!ERR", "", "");
			Assert.False(put);
			// After the failed profile write, WriteHW's first !ERR ends it with false and leaves
			// COMM free.
			os.REG.WriteHW(true);
			Reply(os, "!ERR");
			Assert.False(end);
			Assert.True(os.COMM.IsFree);
		}

		[Fact]
		public void FirmwareFileLoadsAndBrokenRowIsRefused()
		{
			string path = Path.GetTempFileName();
			// Header lines start with ';' and hold a tab-separated name and value; data rows start
			// with ':' followed by hex pairs, and a lone ':' marks the end.
			File.WriteAllLines(path, new[] { ";Ver\t_12", ";Name\tRL3", ":0A1B2C", ":FF", ":" });
			FwData fw = new FwData(0);
			Assert.True(fw.LoadFile(path));
			// AllByte 4 is the 3 + 1 bytes of the two data rows.
			Assert.Equal(new object[] { FwType.PIC18FX52X, 2, "_12", "RL3", 2, 4 },
				new object[] { fw.HdlType, fw.HdlTypeNumber, fw.HdlVer, fw.HdlName, fw.Lenght, fw.AllByte });
			Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C }, fw.Bytes);
			File.WriteAllLines(path, new[] { ";Ver\t_12", ":0A1", ":" });
			// A row with an odd number of hex digits fails the load and resets the type to NONE.
			Assert.False(fw.LoadFile(path));
			Assert.Equal(FwType.NONE, fw.HdlType);
			File.WriteAllLines(path, new[] { ";Ver\t_13", ":0A1B" }); // no end mark
			Assert.False(fw.LoadFile(path));
			File.WriteAllLines(path, new[] { ";Ver\t1.10.0", ":" });
			// Numerically, module version 2.0.1 is above the file's 1.10.0, and the comparison
			// returns HW_NEW.
			Assert.Equal(VersionInfo.VerCmpStat.HW_NEW, new VersionInfo("RL3 v2.0.1").CmpHdlVersion(path));
			File.Delete(path);
		}

		[Fact]
		public void HardwareComboListsEnabledEntriesAndSelectsTheirSettings()
		{
			Os18Control os = new Os18Control();
			MethodInfo load = typeof(Os18Control).GetMethod("Os18Control_Load", BindingFlags.NonPublic | BindingFlags.Instance);
			// Os18Control_Load is private, so it is invoked directly to fill the combo from
			// OShardwares.
			OShardware off = new OShardware { DispName = "Off", Enable = false, VerName = "OFF", PortSpeed = 1200 };
			os.OShardwares = new[] { off, new OShardware { DispName = "On", VerName = "ON", PortSpeed = 19200 } };
			load.Invoke(os, new object[] { null, null });
			// Only the enabled entry is listed, yet SelectOsHardware is 1, its index in
			// OShardwares, and its VerName and PortSpeed become current.
			Assert.Equal(new object[] { 1, "ON", 19200 }, new object[] { os.SelectOsHardware, os.VerName, os.PortSpeed });

			os.OShardwares = new[] { off }; // nothing to list
			// With no enabled entry the load only has to return without throwing; nothing else is
			// asserted.
			load.Invoke(os, new object[] { null, null });
		}

		[Fact]
		public void TraceFramesBecomeRecords()
		{
			// In the second frame, byte 6 ends in binary 10, so two parameter bytes follow (34
			// 12), which the "%sx" format prints as 1234; the first frame's byte 4 ends in 00, so
			// it has no parameters.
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

			// 2 ms steps of a 16-bit counter: the wrap from FFFF to 0001 is 4 ms
			TraceRecord.precTime = false;
			// precTime is static, so the finally block restores it even when the assertion fails.
			try
			{
				TraceRecord.ResetTimes();
				// The 16-bit counter sits in bytes 1 and 2: going from FFFF to 0001 is two 2 ms
				// steps across the wrap, 4 ms in all.
				first = new TraceRecord(new byte[] { 0, 0xFF, 0xFF, 0 }, traces);
				rec = new TraceRecord(new byte[] { 0, 0, 1, 0 }, traces);
				Assert.Equal(4.0, rec.AbsTime_ms - first.AbsTime_ms, 6);
			}
			finally { TraceRecord.precTime = true; }

			// an empty list copies nothing to the clipboard
			using (FormTrace form = new FormTrace(os.DBG.TraceQ))
				typeof(FormTrace).GetMethod("menuFileExpClipb_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
		}

		[Fact]
		public void AlarmEventsAreDecoded()
		{
			Os18Control os = NewControl();
			// Two messages in one character stream, a Contact ID line and a bracketed line, each
			// ended by 0x14.
			foreach (char c in "5011018 123E13001005\x14[RRR011234-----0A0312 1A3]\x14")
				os.EV.StatReadChar(c);
			SurguardEvent cid = os.EV.EventQ.Dequeue(), rep = os.EV.EventQ.Dequeue();
			Assert.Equal(new object[] { SurguardEvent.EvType.CONTACTID, 123, SurguardEvent.EvQualifier.NEW, 130, 1, 5 },
				new object[] { cid.evType, cid.accont, cid.evQualifier, cid.eventCode, cid.group, cid.zone });
			Assert.Equal(new object[] { SurguardEvent.EvType.E42, 1, 1234, 0xA3, 3, 2 },
				new object[] { rep.evType, rep.recId, rep.accont, rep.eventCode, rep.repRecId, rep.repTerero });

			// RSSI info (network message 50h): 3-byte entries, a 2-byte rest left out; a message cut
			// after its marker is a bad line
			Assert.Contains("[RSSI INFO: 1:10.5]", new SurguardEvent("[RRR011234-----0A0312 H5001002A3412]").ToString());
			Assert.False(new SurguardEvent("[RRR011234-----0A0312 H]").IsOk);
		}
	}
}
