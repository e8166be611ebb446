using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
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
            return (RegBaseClass)Activator.CreateInstance(typeof(mainForm).Assembly.GetType("MelneTor.RENTELIO3AATcontrol"));
        }

        [Fact]
        public void TicksAreSavedPerHardwareWithOnePresetPerGroup()
        {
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
            main.regs = new[] { aatControl() };
            using (FormHwActions f = new FormHwActions(main))
            {
                CheckedListBox list = f.Controls.OfType<CheckedListBox>().Single();
                Assert.Equal(new[] { 1, 2 }, list.CheckedIndices.Cast<int>());
                Assert.True(main.regs[0].Comms[1].Enable);
            }
            File.Delete(file);
        }

        [Theory]
        [InlineData("R18=0F", new[] { "" }, true)]
        [InlineData("R02|01", new[] { "F0", "" }, true)]
        [InlineData("R02&FE", new[] { "F1", "" }, true)]
        [InlineData("R02^01", new[] { "F1", "" }, true)]
        [InlineData("R02|01", new[] { "!ERR" }, false)]
        [InlineData("R02+01", new string[0], false)]
        public void RunCommandExchangesWithModule(string comm, string[] replies, bool ok)
        {
            Os18Control os = new Os18Control();
            os.EnableOldCommand = true;
            os.REG.InicProtocol(256, "R", "W", 4, true);
            int fed = 0;
            // Runs inside the DoEvents of the register wait: answers the command waiting in COMM.
            using (Timer t = new Timer { Interval = 20 })
            {
                t.Tick += (s, e) =>
                {
                    if (!os.COMM.IsFree && fed < replies.Length)
                        foreach (char c in ":" + replies[fed++] + "\r")
                            os.COMM.StatReadChar(c);
                };
                t.Start();
                Assert.Equal(ok, RegCommClass.RunCommand(os, comm));
            }
            Assert.Equal(replies.Length, fed);
        }
    }
}
