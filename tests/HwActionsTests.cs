/*
 * Tests the hardware-actions dialog, in which ticked presets are saved per hardware to a settings
 * file and restored into a fresh dialog. Ticks within one group exclude each other, and running
 * the dialog sends each ticked preset to the module and logs whether it succeeded. Module replies
 * are fed by a WinForms timer whose ticks are handled while the code under test pumps messages
 * during each register exchange. A theory checks single read-modify-write commands sent through
 * RegCommClass.RunCommand.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelneTor;
using Xunit;
using Zendelia;
using Zendelia.Register;

namespace Tests
{
    [Collection("App")]
    public class HwActionsTests
    {
        static RegBaseClass aatControl()
        {
            // Builds a new group of that type on each call, so the second dialog starts from the
            // group's defaults and can only see what the settings file restores.
            return (RegBaseClass)Activator.CreateInstance(typeof(mainForm).Assembly.GetType("MelneTor.RENTELIO3AATcontrol"));
        }

        [Fact]
        public void TicksAreSavedPerHardwareWithOnePresetPerGroup()
        {
            // The settings file for this name is deleted before the first dialog opens, so that
            // dialog starts with no saved ticks.
            RegBaseClass.SetVersion(2, 1, 2, "HwActionsTest");
            string file = SetsAppl.Setting.GetQhwSettingsFile("HwActionsTest");
            File.Delete(file);
            // mainForm needs the whole program to build; the form only reads its regs here.
            mainForm main = (mainForm)FormatterServices.GetUninitializedObject(typeof(mainForm));
            main.regs = new[] { aatControl() };
            using (FormHwActions f = new FormHwActions(main))
            {
                CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
                list.SetItemChecked(0, true);   // ShortPre, group 1
                list.SetItemChecked(1, true);   // LongPre, group 1: unticks ShortPre
                list.SetItemChecked(2, true);   // TestLast15h, group 2
                Assert.False(list.GetItemChecked(0));
            }
            // A new group and a new dialog: indices 1 and 2 can only come back ticked through the
            // saved file, and Comms[1] being enabled shows that loading also sets the group's
            // command flags.
            main.regs = new[] { aatControl() };
            using (FormHwActions f = new FormHwActions(main))
            {
                CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
                Assert.Equal(new[] { 1, 2 }, list.CheckedIndices.Cast<int>());
                Assert.True(main.regs[0].Comms[1].Enable);
            }
            File.Delete(file);
        }

        // Answers each command waiting in COMM, from inside the DoEvents of the register wait;
        // returns how many replies went out.
        static int Answer(Os18Control os, string[] replies, Action run)
        {
            int fed = 0;
            // The timer is disposed as soon as run returns, so no reply can reach a later test.
            using (Timer t = new Timer { Interval = 20 })
            {
                t.Tick += (s, e) =>
                {
                    // A reply goes out only while a command is waiting and replies remain; extra
                    // ticks do nothing, so the returned count shows whether run used exactly the
                    // expected number of exchanges.
                    if (!os.COMM.IsFree && fed < replies.Length)
                        CommandTests.Reply(os, replies[fed++]);
                };
                t.Start();
                run();
            }
            return fed;
        }

        [Fact]
        public void RunSendsTheTickedPresetsAndLogsEach()
        {
            mainForm f = ModuleTests.Open();
            string file = SetsAppl.Setting.GetQhwSettingsFile(RegBaseClass.name);
            File.Delete(file);
            try
            {
                using (FormHwActions q = new FormHwActions(f))
                {
                    CheckedListBox list = q.Controls.OfType<CheckedListBox>().Single();
                    list.SetItemChecked(0, true);   // ShortPre: R18=0F
                    list.SetItemChecked(2, true);   // TestLast15h: R08=0F,R09=00,R0A=00,R0B=00,R02|01
                    // W180F fails, four writes, then R02 read and W02F1.
                    string[] replies = { "!ERR", "", "", "", "", "F0", "" };
                    // The F0 read from R02, ORed with 01, gives the F1 of the last write; Answer
                    // returning 7 shows the run used every reply and no more.
                    Assert.Equal(replies.Length, Answer(f.os18Control, replies, () => q.Run(f.os18Control)));
                }
                // The regex picks ": R... done." and ": R... failed." lines from the log, so this
                // list also fixes the order in which the presets ran.
                Assert.Equal(new[] { "R18=0F failed", "R08=0F done", "R09=00 done", "R0A=00 done", "R0B=00 done", "R02|01 done" },
                    Regex.Matches(ProgramJobsBTests.Log(f), @": (R\S+ (done|failed))\.").Cast<Match>().Select(m => m.Groups[1].Value));
            }
            finally { f.Close(); File.Delete(file); }
        }

        /// <summary>
        /// R02&amp;FE and R02^01 each read R02 (F1) and write it back (F1&amp;FE = F0, F1^01 = F0),
        /// so each takes two replies; R02+01 is expected to return false without any exchange.
        /// </summary>
        [Theory]
        [InlineData("R02&FE", new[] { "F1", "" }, true)]
        [InlineData("R02^01", new[] { "F1", "" }, true)]
        [InlineData("R02+01", new string[0], false)]
        public void RunCommandExchangesWithModule(string comm, string[] replies, bool ok)
        {
            Os18Control os = new Os18Control();
            os.EnableOldCommand = true;
            os.REG.InicProtocol(256, "R", "W", 4, true);
            // got starts as the opposite of the expected result, so the assertion fails if
            // RunCommand never assigns it.
            bool got = !ok;
            Assert.Equal(replies.Length, Answer(os, replies, () => got = RegCommClass.RunCommand(os, comm)));
            Assert.Equal(ok, got);
        }
    }
}
