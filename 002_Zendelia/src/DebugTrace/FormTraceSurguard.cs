/*
 * Shows and logs the events queued by the Os18Control passed to the constructor. A timer drains
 * that shared queue in batches and appends every non-heartbeat event to a text file in a Log
 * folder on the desktop, named after the port and the opening date. It also keeps the newest 1000
 * events in memory and in the list box. A progress bar acts as a heartbeat gauge that refills
 * whenever any event arrives and drains when none do. A status-bar label toggles a filter showing
 * only CONTACTID events with code 601, rebuilding the list from the kept events.
 */
using Zendelia.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Zendelia.DebugTrace
{
    public class FormTraceSurguard : Form
    {

        private IContainer components;
        private ListBox listBox;
        private StatusStrip statusStrip;
        private Timer timer;
        private ToolStripProgressBar tsProgressBar;
        private ToolStripSplitButton tsButtonHide;
        private ToolStripSplitButton tsButtonClr;
        private ToolStripStatusLabel tsLabelFilter;

        Os18Control zendelia;
        Queue<SurguardEvent> serData;
        private String logfullname;
        private String logpath;

        /// <summary>
        /// hbPreTimer divides timer ticks by 10; hbTimer is the gauge level from 60 down to 0,
        /// matching the progress bar maximum.
        /// </summary>
        int hbPreTimer = 10;
        int hbTimer = 60;
        bool manTestOnly;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTraceSurguard));
            this.listBox = new ListBox();
            this.statusStrip = new StatusStrip();
            this.tsProgressBar = new ToolStripProgressBar();
            this.tsButtonHide = new ToolStripSplitButton();
            this.tsButtonClr = new ToolStripSplitButton();
            this.timer = new Timer(this.components);
            this.tsLabelFilter = new ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.Dock = DockStyle.Fill;
            this.listBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.listBox.FormattingEnabled = true;
            this.listBox.ItemHeight = 15;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(738, 274);
            this.listBox.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.tsProgressBar,
            this.tsButtonHide,
            this.tsButtonClr,
            this.tsLabelFilter});
            this.statusStrip.Location = new System.Drawing.Point(0, 274);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(738, 24);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            this.statusStrip.DoubleClick += new System.EventHandler(this.tsButtonHide_ButtonClick);
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Maximum = 60;
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(100, 16);
            this.tsProgressBar.Step = 1;
            this.tsProgressBar.Style = ProgressBarStyle.Continuous;
            // 
            // tsButtonHide
            // 
            this.tsButtonHide.Alignment = ToolStripItemAlignment.Right;
            this.tsButtonHide.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("tsButtonHide.Image")));
            this.tsButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonHide.Name = "tsButtonHide";
            this.tsButtonHide.Size = new System.Drawing.Size(48, 22);
            this.tsButtonHide.Text = "Hide";
            this.tsButtonHide.ButtonClick += new System.EventHandler(this.tsButtonHide_ButtonClick);
            // 
            // tsButtonClr
            // 
            this.tsButtonClr.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsButtonClr.Image = ((System.Drawing.Image)(resources.GetObject("tsButtonClr.Image")));
            this.tsButtonClr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonClr.Name = "tsButtonClr";
            this.tsButtonClr.Size = new System.Drawing.Size(44, 20);
            this.tsButtonClr.Text = "CLR";
            this.tsButtonClr.ButtonClick += new System.EventHandler(this.tsButtonClr_ButtonClick);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tsLabelFilter
            // 
            this.tsLabelFilter.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.tsLabelFilter.ForeColor = System.Drawing.Color.DarkGray;
            this.tsLabelFilter.Name = "tsLabelFilter";
            this.tsLabelFilter.Size = new System.Drawing.Size(88, 19);
            this.tsLabelFilter.Text = "Man Test Only";
            this.tsLabelFilter.Click += new System.EventHandler(this.tsLabelFilter_Click);
            // 
            // FormTraceSurguard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 298);
            this.ControlBox = false;
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.statusStrip);
            this.Name = "FormTraceSurguard";
            this.Text = "Event Buffer";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Unfiltered copy of the events, used to rebuild the list box when the filter changes.
        /// </summary>
        List<SurguardEvent> listEvents = new List<SurguardEvent>();

        public FormTraceSurguard( Os18Control zendelia )
        {
            InitializeComponent();

            this.zendelia = zendelia;
            this.serData = zendelia.EV.EventQ;
            // The timer cannot tick until the constructor returns and messages are processed, so
            // the directory created below exists before the first write.
            this.timer.Enabled = true;

            logpath = Environment.GetFolderPath( Environment.SpecialFolder.Desktop ) + "\\Log";

            var now = DateTime.Now;
            // The name is fixed here, so a session keeps writing to the file of its start date;
            // port COM3 gives Log_(COM3)_yyyy_mm_dd.txt.
            this.logfullname = logpath + String.Format(@"\Log_({0})_{1}_{2}_{3}.txt",
                    nameToFilename(zendelia.serialPort.PortName),
                    now.Year.ToString("d4"), now.Month.ToString("d2"), now.Day.ToString("d2") );

            if (!System.IO.Directory.Exists( logpath ))
                System.IO.Directory.CreateDirectory(logpath);
        }

        /// <summary>
        /// Replaces each character that is not a letter or digit with '_', so \\.\COM10 becomes
        /// ___COM10.
        /// </summary>
        string nameToFilename( String p )
        {
            StringBuilder sb = new StringBuilder();
      
            foreach (char c in p)
                sb.Append( Char.IsLetterOrDigit(c) ? c : '_' );

            return sb.ToString();
        }

        StringBuilder logSb = new StringBuilder();

        private void timer_Tick(object sender, EventArgs e)
        {
            SurguardEvent ev = null;
            int cnt = 0;

            // heartbeat idő beállítása.
            if ( --hbPreTimer <= 0 )
            {
                hbPreTimer = 10;
                tsProgressBar.Value = hbTimer;

                if (hbTimer > 0)
                    hbTimer--;
            }

            if (serData.Count > 0)
            {
                listBox.SuspendLayout();

                // At most 10 events are taken per tick, and the rest wait for later ticks.
                while (serData.Count > 0 && cnt < 10)
                {
                    cnt++;
                    // Any dequeued event, heartbeats included, refills the gauge.
                    hbTimer = 60;
                    ev = serData.Dequeue();

                    if (ev.evType != SurguardEvent.EvType.HEARTBEAT)
                    {
                        logSb.AppendLine(ev.ToString(true));
                        this.listEvents.Add(ev);

                        // Both collections drop their oldest item once they pass 1000, so each
                        // holds at most the newest 1000.
                        if (listEvents.Count > 1000)
                            listEvents.RemoveAt(0);

                        if (!manTestOnly || (ev.evType == SurguardEvent.EvType.CONTACTID && ev.eventCode == 601))
                        {
                            this.listBox.Items.Add(ev);

                            if (listBox.Items.Count > 1000)
                                listBox.Items.RemoveAt(0);
                        }
                    }
                }

                // Scrolls so the newest item is visible.
                listBox.TopIndex = listBox.Items.Count - 1;
                listBox.ResumeLayout();

                if (logSb.Length > 0)
                {
                    // The batch is written with one append, then the buffer is emptied so no line
                    // is written twice.
                    System.IO.File.AppendAllText(logfullname, logSb.ToString());
                    logSb.Length = 0;
                }
            }
        }

        private void tsButtonHide_ButtonClick(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void tsButtonClr_ButtonClick(object sender, EventArgs e)
        {
            this.listBox.Items.Clear();
            // Clearing listEvents as well means a later filter toggle cannot bring the old events
            // back.
            listEvents.Clear();
        }

        private void tsLabelFilter_Click(object sender, EventArgs e)
        {
            manTestOnly = !manTestOnly;

            listBox.BeginUpdate();
            listBox.Items.Clear();

            if (manTestOnly)
            {
                // The label color shows the filter state: normal text when on, dark gray when off.
                tsLabelFilter.ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                foreach (SurguardEvent ev in listEvents)
                    if (ev.evType == SurguardEvent.EvType.CONTACTID && ev.eventCode == 601)
                        listBox.Items.Add(ev);
            }
            else
            {
                tsLabelFilter.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.DarkGray);
                listBox.Items.AddRange(listEvents.ToArray());
            }
            
            listBox.TopIndex = listBox.Items.Count - 1;
            listBox.EndUpdate();
        }
    }
}
