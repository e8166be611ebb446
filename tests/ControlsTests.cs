/*
 * Checks three custom controls through their public members and protected hooks: which wizard page
 * is selected and shown as pages are added and removed, that painting the line control leaves the
 * caller's Graphics usable, and that a mouse press on the Outlook-style bar selects only enabled
 * buttons. Small nested subclasses expose the protected OnPaint and OnMouseDown, so the tests can
 * drive both controls without showing a window.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zendelia.Control;

namespace Tests
{
    [Collection("App")]
    public class ControlsTests
    {
        [Fact]
        public void WizardShowsSelectedPageAndMovesSelectionOnRemove()
        {
            Wizard w = new Wizard();
            WizardPage p0 = new WizardPage(), p1 = new WizardPage(), p2 = new WizardPage();
            w.Pages.AddRange(new[] { p0, p1, p2 });
            // Adding three pages at once leaves the last of them, index 2, selected.
            Assert.Equal(2, w.SelectedIndex);

            w.SelectedIndex = 1;
            Assert.True(p1.Visible);
            Assert.False(p0.Visible || p2.Visible);

            // the selected page removed: the next page takes its index
            w.Pages.Remove(p1);
            Assert.Equal(1, w.SelectedIndex);
            Assert.True(p2.Visible);
            Assert.False(p1.Visible);

            // the last page removed while selected: selection moves to the new last page
            w.Pages.Remove(p2);
            Assert.Equal(0, w.SelectedIndex);
            Assert.True(p0.Visible);

            w.Pages.Remove(p0);
            Assert.Equal(-1, w.SelectedIndex);
            Assert.False(p0.Visible);
        }

        class PaintLine : Line
        {
            /// <summary>
            /// Paints into whatever Graphics the test supplies, with the control's client area as
            /// the clip rectangle.
            /// </summary>
            public void Paint(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        [Fact]
        public void LinePaintLeavesThePaintGraphicsToItsOwner()
        {
            PaintLine l = new PaintLine { Size = new Size(150, 20), Text = "Group" };
            using (Bitmap b = new Bitmap(150, 20))
            using (Graphics g = Graphics.FromImage(b))
            {
                l.Paint(g);
                // This call would throw if the control had disposed the Graphics it was given, so
                // the test fails unless the line leaves that Graphics to its owner.
                g.FillRectangle(Brushes.Red, 0, 0, 1, 1); // the paint event's owner draws on
            }
        }

        class Bar : OutlookBar
        {
            /// <summary>
            /// Presses the left button at x 5 and the given y; with ButtonHeight 30 the test
            /// expects y 45 to hit the second button and y 65 the third.
            /// </summary>
            public void Press(int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0)); }
        }

        [Fact]
        public void OutlookBarClickSelectsEnabledButtonOnly()
        {
            Bar bar = new Bar { ButtonHeight = 30 };
            bar.Buttons.Add("A", new Bitmap(16, 16));
            bar.Buttons.Add("B", new Bitmap(16, 16));
            bar.Buttons.Add("C", new Bitmap(16, 16));
            bar.SelectedButton = bar.Buttons[0];
            OutlookBarButton clicked = null;
            bar.Click += (s, e) => clicked = e.SelectedButton;

            bar.Press(45);
            Assert.Same(bar.Buttons[1], clicked);
            Assert.Same(bar.Buttons[1], bar.SelectedButton);

            clicked = null;
            // The press lands on a disabled button, so no Click event is raised and the selection
            // stays on button 1.
            bar.Buttons[2].Enabled = false;
            bar.Press(65);
            Assert.Null(clicked);
            Assert.Same(bar.Buttons[1], bar.SelectedButton);
        }
    }
}
