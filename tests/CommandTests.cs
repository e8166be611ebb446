/*
 * Drives an Os18Control without a port: replies are fed character by character into its reader,
 * and time is advanced by calling Tick100m directly. One test shows two queued sends answered in
 * order by a normal reply and an error reply. The other shows a busy mark holding a send through
 * ten ticks until it times out on the eleventh.
 */
using Xunit;
using Zendelia;

namespace Tests
{
	[Collection("App")]
	public class CommandTests
	{
		// Feeds a module reply as the port would deliver it.
		internal static void Reply(Os18Control os, string text)
		{
			// Each reply is framed as the reader takes it: a leading colon, the text, then a
			// carriage return.
			foreach (char c in ":" + text + "\r")
				os.COMM.StatReadChar(c);
		}

		private static Os18Control NewControl()
		{
			Os18Control os = new Os18Control();
			os.EnableOldCommand = true;
			return os;
		}

		[Fact]
		public void ReplyGivesOkAndErrorReplyGivesErr()
		{
			Os18Control os = NewControl();
			Result ok = null, err = null;
			os.COMM.SendAsync("V", r => ok = new Result { Stat = r.Stat, mess = r.mess }, null);
			os.COMM.SendAsync("@M", r => err = new Result { Stat = r.Stat, mess = r.mess }, null);
			Reply(os, "RL3 1.02");
			Assert.Equal(ResultStat.OK, ok.Stat);
			Assert.Equal("RL3 1.02", ok.mess);
			Reply(os, "!ERR");
			Assert.Equal(ResultStat.ERR, err.Stat);
		}

		[Fact]
		public void BusyMarkKeepsWaitingUntilTimeout()
		{
			Os18Control os = NewControl();
			Result got = null;
			os.COMM.SendAsync("V", r => got = new Result { Stat = r.Stat }, null);
			Assert.True(os.COMM.StatReadChar('*'));
			for (int i = 0; i < 10; i++) os.COMM.Tick100m(1);
			Assert.Null(got);
			os.COMM.Tick100m(1);
			Assert.Equal(ResultStat.TOUT, got.Stat);
		}
	}
}
