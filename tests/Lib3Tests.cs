/*
 * Exercises several library helpers: moving a file only when the target is missing, the login
 * form's password hash, a status window listing settings a loaded file lacked, tab text drawn with
 * a line design, and printing a register group across pages. Lib3Group is a three-setting group
 * carrying the name of a group whose texts ship, so its names and texts resolve. Its settings at
 * stores 0, 1 and 2 give the XML, status and print tests something to write, list and print. The
 * login form is shown non-modally so its OK button can be clicked from code.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using Zendelia.Control;
using Zendelia.hide;
using Zendelia.Printer;
using Zendelia.Register;

namespace Tests
{
    [RegName("CIDinterface")] // a group whose text file ships
    public class Lib3Group : RegBaseClass
    {
        [RegStore(0)] public REGDec A { get; set; } = new REGDec("Cat", 0, 99, 1, 1);
        [RegStore(1)] public REGList B { get; set; } = new REGList("Cat", new uint[] { 0, 1, 2 }, 0, "L");
        [RegStore(2)] public REGDec C { get; set; } = new REGDec("Cat", 0, 99, 3, 1);
    }

    [Collection("App")]
    public class Lib3Tests
    {
        [Fact]
        public void IsFileOldMove_KeepsNewMovesOldOrFalse()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string oldF = Path.Combine(dir, "old"), newF = Path.Combine(dir, "new");
            // With no old file there is nothing to move, and the call returns false.
            Assert.False(SpecFolders.IsFileOldMove(oldF, newF));
            File.WriteAllText(oldF, "x");
            Assert.True(SpecFolders.IsFileOldMove(oldF, newF));
            Assert.False(File.Exists(oldF));
            Assert.Equal("x", File.ReadAllText(newF));
            File.WriteAllText(oldF, "y");
            // The target now exists, so the new "y" is not copied over it, yet the call still
            // returns true.
            Assert.True(SpecFolders.IsFileOldMove(oldF, newF));
            Assert.Equal("x", File.ReadAllText(newF));
            Directory.Delete(dir, true);
        }

        static string Ok(LoginForm f, string pass)
        {
            f.Controls.OfType<TextBox>().Single().Text = pass;
            f.Show(); // non-modal, so the OK button can be clicked
            ((Button)f.AcceptButton).PerformClick();
            f.Close();
            // The hash is read only after an OK result; a refused password gives null, so the test
            // can compare the results directly.
            return f.DialogResult == DialogResult.OK ? f.Crypt : null;
        }

        [Fact]
        public void LoginForm_NewHashAcceptsOnlySamePassword()
        {
            // A form given no hash takes a new password and yields its hash; a form given a hash
            // checks the typed password against it.
            string hash = Ok(new LoginForm(null), "secret");
            Assert.NotNull(hash);
            // The password must not appear as plain text in the hash.
            Assert.DoesNotContain("secret", hash);
            Assert.Null(Ok(new LoginForm(hash), "wrong"));
            Assert.Equal(hash, Ok(new LoginForm(hash), "secret"));
        }

        [Fact]
        public void RegUpdateStatus_ListsSettingsTheFileLacked()
        {
            Lib3Group saved = new Lib3Group();
            saved.A.Val = 5;
            saved.B.Val = 2;
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true }))
                saved.WriteXML(w, false, false, false); // writes only the changed A and B
            Lib3Group loaded = new Lib3Group();
            XmlReader r = XmlReader.Create(new StringReader(sb.ToString()));
            r.MoveToContent();
            // The loaded group reads only A and B from the text; C, which the text lacks, is what
            // the status window should list.
            Assert.True(loaded.ReadXML(r, true, false, false, false));
            saved.C.Val = 3; // all set: nothing to show
            // A status window built from a group with nothing missing stays hidden, so
            // constructing it is enough to test its visibility.
            Assert.False(new RegUpdateStatus(new RegBaseClass[] { saved }, "T", true).Visible);
            using (RegUpdateStatus st = new RegUpdateStatus(new RegBaseClass[] { loaded }, "T", true))
            {
                Assert.True(st.Visible);
                Assert.Equal("T", st.Text);
                // A single tree node for the group, titled with its menu text, with one child for
                // each missing setting, here only C.
                TreeNode group = st.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>().Single();
                Assert.Equal(loaded.Menu_Text, group.Text);
                Assert.Equal(new[] { loaded.Loc("Name_C") }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void DrawTextTab_LineRunsMidTextFromTheTextToTheBoxEnd()
        {
            using (Bitmap bmp = new Bitmap(500, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                g.Clear(Color.White);
                PrnDrawTextBox b = new PrnDrawTextBox(g, new RectangleF(20, 50, 400, 200));
                b.DrawTextTab("A", new PrnTab(20, 400, PrnTab.Align.LEFT, font, Brushes.Black), PrnDrawTextBox.Design.LINE, Pens.Black);
                // the line near the box's right end (x 20..420), at half the text's height
                int dark = Enumerable.Range(0, 300).First(y => bmp.GetPixel(410, y).R < 128);
                // The assertion treats BoxF.Height after drawing as the height of the text row, so
                // the expected y is 50 plus half of it, with one pixel of slack either way.
                Assert.InRange(dark, 50 + b.BoxF.Height / 2 - 1, 50 + b.BoxF.Height / 2 + 1);
            }
        }

        [Fact]
        public void PrintRegsClass_PrintsGroupAndAsksSecondPageWhenFull()
        {
            using (Bitmap bmp = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // printRectF is static and shared between calls; after printing, its Y shows how
                // far down the page the group reached.
                PrintRegsClass.printRectF = new RectangleF(0, 0, 400, 300);
                PrintRegsClass p = new PrintRegsClass(new Lib3Group());
                Assert.True(p.PrintReg_PrintPage(g));
                Assert.False(p.IsPrint);
                Assert.True(PrintRegsClass.printRectF.Y > 40);

                // A 40-pixel page is too short for the group, so the call returns true but leaves
                // IsPrint set, asking for another page.
                PrintRegsClass.printRectF = new RectangleF(0, 0, 400, 40);
                p = new PrintRegsClass(new Lib3Group());
                Assert.True(p.PrintReg_PrintPage(g));
                Assert.True(p.IsPrint);
                // The same PrintRegsClass, given a full-height page, prints the rest and clears
                // IsPrint.
                PrintRegsClass.printRectF = new RectangleF(0, 0, 400, 300);
                Assert.True(p.PrintReg_PrintPage(g));
                Assert.False(p.IsPrint);
            }
        }
    }
}
