/*
 * Draws a label over an optional gradient bar. Depending on LineMode, the gradient fills the whole
 * control, fills a strip of LineWidth pixels along one edge, or is left out for None, and the text
 * is drawn on top. Each appearance property stores its value and calls Refresh, so the control
 * repaints right after any change. OnPaint reads every field to build the strip rectangle, the
 * gradient brush and the StringFormat, and OnClientSizeChanged calls it directly with a Graphics
 * of its own. In Fill mode the default background and base painting are skipped, because the
 * gradient covers the whole surface.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zendelia.Control
{
    public class Line : UserControl
    {
        /// <summary>
        /// Where the gradient goes: Fill covers the client area, Top/Bottom/Left/Right give a
        /// lineWidth-pixel strip on that edge, and None draws no gradient.
        /// </summary>
        private DockStyle lineMode = DockStyle.Fill;
        private DirModes textMode = DirModes.Horizontal;
        private DirModes gradientMode = DirModes.Vertical;
        private TextAligns textAlign = TextAligns.Left;
        private TextFormats textFormat = TextFormats.Normal;
        /// <summary>
        /// Thickness in pixels of the strip in the edge modes; Fill and None do not use it.
        /// </summary>
        private int lineWidth = 5;
        private Color gradColor1 = System.Drawing.SystemColors.GradientActiveCaption;
        private Color gradColor2 = SystemColors.ActiveCaption;
        private bool gradientCenter = false;
        private string label;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Line
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Line";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);

        }
        public Line()
        {
            InitializeComponent();
            // Tab focus skips this control.
            this.TabStop = false;
        }

        [Category("Appearance")]
        [Description("Szövegforma: Normál vagy árnyékolt")]
        [DefaultValue(TextFormats.Normal)]
        public TextFormats TextFormat
        {
            get { return textFormat; }
            // Each setter stores the value without checks and calls Refresh, which repaints
            // synchronously, so setting several properties in a row paints once per property.
            set
            {
                textFormat = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Szöveg irány")]
        [DefaultValue(DirModes.Horizontal)]
        public DirModes TextMode
        {
            get { return textMode; }
            set
            {
                textMode = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DefaultValue(TextAligns.Left)]
        [Description("Szöveg elhelyezés")]
        public TextAligns TextAlign
        {
            get { return textAlign; }
            set
            {
                textAlign = value;
                this.Refresh();
            }
        }

        [DefaultValue(DockStyle.Fill)]
        [Description("Vonal elhelyezkedése a Control-ban. A Fill Gradient modban tölti ki a controlt.")]
        public DockStyle LineMode
        {
            get { return lineMode; }
            set
            {
                lineMode = value;
                this.Refresh();
            }
        }

        [Description("Vonalvastagság")]
        [DefaultValue(5)]
        public int LineWidth
        {
            get { return lineWidth; }
            set
            {
                lineWidth = value;
                this.Refresh();
            }
        }

        [DefaultValue(DirModes.Vertical)]
        [Description("Kitöltés iránya")]
        public DirModes GradientMode
        {
            get { return gradientMode; }
            set
            {
                gradientMode = value;
                this.Refresh();
            }

        }

        /// <summary>
        /// When true the blend is triangular, with GradientColor2 at both ends and GradientColor1
        /// in the middle; when false it runs from GradientColor2 to GradientColor1.
        /// </summary>
        [DefaultValue(false)]
        [Description("Feltöltés szimetrikus")]
        public bool GradientCenter
        {
            get { return gradientCenter; }
            set
            {
                gradientCenter = value;
                this.Refresh();
            }
        }

        public Color GradientColor1
        {
            get { return gradColor1; }
            set
            {
                gradColor1 = value;
                this.Refresh();
            }
        }

        public Color GradientColor2
        {
            get { return gradColor2; }
            set
            {
                gradColor2 = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Cimke szövege")]
        public String LabelText
        {
            get { return this.label; }
            set
            {
                this.label = value;
                this.Refresh();
            }
        }

        #region override functions
        /// <summary>
        /// In Fill mode the background is not erased, because OnPaint covers every pixel with the
        /// gradient; the other modes clear it as usual.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (lineMode != DockStyle.Fill)
                base.OnPaintBackground(e);
        }

        /// <summary>
        /// Repaints at once on resize through a new Graphics, which is disposed after OnPaint.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            // The Graphics from CreateGraphics is disposed right after the synchronous OnPaint
            // call, so nothing drawn through it may keep a reference.
            using (Graphics g = this.CreateGraphics())
            {
                PaintEventArgs pe = new PaintEventArgs(g, this.ClientRectangle);
                OnPaint(pe);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs only outside Fill mode, matching OnPaintBackground.
            if (lineMode != DockStyle.Fill)
                base.OnPaint(e);

            if (e == null)
                return;

            Graphics g = e.Graphics;
            // Starts as the full client area, which stays the fill area for Fill.
            Rectangle rc = new Rectangle(0, 0, this.Width, this.Height);

            // A zero width or height leaves nothing to draw, and the gradient brush cannot be
            // built on an empty rectangle.
            if (rc.Height == 0 || rc.Width == 0)
                return;

            // Example: a 150x20 control with LineWidth 5 gets (0,0,150,5) for Top, (0,15,150,5)
            // for Bottom, (0,0,5,20) for Left and (145,0,5,20) for Right.
            switch (lineMode)
            {
                case DockStyle.Top: rc = new Rectangle(0, 0, this.Width, lineWidth); break;
                case DockStyle.Bottom: rc = new Rectangle(0, this.Height - lineWidth, this.Width, lineWidth); break;
                case DockStyle.Left: rc = new Rectangle(0, 0, lineWidth, this.Height); break;
                case DockStyle.Right: rc = new Rectangle(this.Width - lineWidth, 0, lineWidth, this.Height); break;
            }

            if (lineMode != DockStyle.None)
            {
                // Create brush
                var br = new LinearGradientBrush(rc, gradColor2, gradColor1, (gradientMode == DirModes.Horizontal) ? 0 : 90, false);

                if (gradientCenter)
                    br.SetBlendTriangularShape(0.5f);

                g.FillRectangle(br, rc);
                br.Dispose();
            }

            if (label == null || label.Length > 0)
            {
                // Draw text (if 'ON')
                rc = this.DisplayRectangle;
                // The text uses the whole DisplayRectangle assigned just above, not the strip, so
                // it sits over the full control whatever LineMode is.
                StringFormat frm = new StringFormat();

                if (textMode == DirModes.Vertical)
                    frm.FormatFlags = StringFormatFlags.DirectionVertical;

                frm.LineAlignment = StringAlignment.Center;

                // Left needs no setting, because a new StringFormat already has Near alignment.
                if (textAlign == TextAligns.Center)
                    frm.Alignment = StringAlignment.Center;
                else if (textAlign == TextAligns.Right)
                    frm.Alignment = StringAlignment.Far;

                SolidBrush brush = new SolidBrush(this.BackColor);

                // The shadow is the text drawn in BackColor one pixel right and down; the
                // rectangle is moved back before the ForeColor pass so the main text keeps its
                // place.
                if (textFormat == TextFormats.Shadow)
                {
                    rc.X = rc.X + 1;
                    rc.Y = rc.Y + 1;
                    g.DrawString(label, this.Font, brush, rc, frm);
                    rc.X = rc.X - 1;
                    rc.Y = rc.Y - 1;
                }

                // The same brush is reused by changing its color, and both GDI objects are
                // disposed at the end.
                brush.Color = this.ForeColor;
                g.DrawString(label, this.Font, brush, rc, frm);
                brush.Dispose();
                frm.Dispose();
            }
        }
        #endregion
    }
}
