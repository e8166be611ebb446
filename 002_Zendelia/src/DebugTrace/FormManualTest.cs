/*
 * Lets a user type commands into four boxes and send them over the Os18Control passed in at
 * construction. Every Send button goes through send, which echoes the text and calls
 * COMM.SendAsync with rec as the reply callback. Both the echo and the reply print through
 * printOut, which numbers lines with the shared lineCount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zendelia.DebugTrace
{
    /// <summary>
    /// Test window. Each of the four rows sends its box's text through Zendelia.COMM, and the replies
    /// are echoed below with running numbers.
    /// </summary>
    public class FormManualTest : Form
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer;
        private Button buttonComm4;
        private Button buttonComm3;
        private Button buttonComm2;
        private Button buttonComm1;
        private TextBox textBoxComm4;
        private TextBox textBoxComm3;
        private TextBox textBoxComm2;
        private TextBox textBoxComm1;
        private RichTextBox richTextBoxOut;
        private CheckBox checkBoxUpper;

        /// <summary>
        /// Connection this window sends through; send does nothing, and prints nothing, while its
        /// IsOpen is false.
        /// </summary>
        private Os18Control Zendelia;
        /// <summary>
        /// Running line number shared by sent and received lines; it starts at 1 and rises once per
        /// printed line.
        /// </summary>
        int lineCount = 1;


        public FormManualTest(Os18Control Zendelia)
        {
            InitializeComponent();
            this.Zendelia = Zendelia;
        }


        private void buttonComm1_Click(object sender, EventArgs e)
        {
            send(textBoxComm1.Text);
        }


        private void buttonComm2_Click(object sender, EventArgs e)
        {
            send(textBoxComm2.Text);
        }


        private void buttonComm3_Click(object sender, EventArgs e)
        {
            send(textBoxComm3.Text);
        }


        private void buttonComm4_Click(object sender, EventArgs e)
        {
            send(textBoxComm4.Text);
        }


        /// <summary>
        /// The text is echoed in dark blue before SendAsync is called, with rec as the callback for
        /// the reply. The Uppercase option changes both the echo and what is sent.
        /// </summary>
        private void send(string comm)
        {
            if (Zendelia.IsOpen)
            {
                if (checkBoxUpper.Checked)
                    comm = comm.ToUpper();

                printOut(Color.DarkBlue, comm);

                Zendelia.COMM.SendAsync(comm, new CallBackReturn(rec), null);
            }
        }

        /// <summary>
        /// An OK reply prints its message in green. Any other status prints only the status name,
        /// in red.
        /// </summary>
        private void rec(Result res)
        {
            if (res.Stat == ResultStat.OK)
                printOut(Color.DarkGreen, res.mess);
            else
                printOut(Color.Red, res.Stat.ToString());
        }


        private void printOut(Color color, string mess)
        {
            // Setting SelectionColor just before each AppendText colors the appended text: a gray
            // number and tab, then the message, e.g. "3<tab>PING". ScrollToCaret runs before the
            // line break is added.
            richTextBoxOut.SelectionColor = Color.Gray;
            richTextBoxOut.AppendText(lineCount.ToString());
            richTextBoxOut.AppendText("\t");
            lineCount++;

            richTextBoxOut.SelectionColor = color;
            richTextBoxOut.AppendText(mess);
            richTextBoxOut.ScrollToCaret();

            richTextBoxOut.AppendText("\r\n");
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: four text boxes with their Send buttons sit in the fixed top panel, and
        /// the read-only output box fills the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.buttonComm4 = new System.Windows.Forms.Button();
            this.buttonComm3 = new System.Windows.Forms.Button();
            this.buttonComm2 = new System.Windows.Forms.Button();
            this.buttonComm1 = new System.Windows.Forms.Button();
            this.textBoxComm4 = new System.Windows.Forms.TextBox();
            this.textBoxComm3 = new System.Windows.Forms.TextBox();
            this.textBoxComm2 = new System.Windows.Forms.TextBox();
            this.textBoxComm1 = new System.Windows.Forms.TextBox();
            this.richTextBoxOut = new System.Windows.Forms.RichTextBox();
            this.checkBoxUpper = new System.Windows.Forms.CheckBox();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.checkBoxUpper);
            this.splitContainer.Panel1.Controls.Add(this.buttonComm4);
            this.splitContainer.Panel1.Controls.Add(this.buttonComm3);
            this.splitContainer.Panel1.Controls.Add(this.buttonComm2);
            this.splitContainer.Panel1.Controls.Add(this.buttonComm1);
            this.splitContainer.Panel1.Controls.Add(this.textBoxComm4);
            this.splitContainer.Panel1.Controls.Add(this.textBoxComm3);
            this.splitContainer.Panel1.Controls.Add(this.textBoxComm2);
            this.splitContainer.Panel1.Controls.Add(this.textBoxComm1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.richTextBoxOut);
            this.splitContainer.Size = new System.Drawing.Size(402, 300);
            this.splitContainer.SplitterDistance = 138;
            this.splitContainer.TabIndex = 0;
            // 
            // buttonComm4
            // 
            this.buttonComm4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComm4.Location = new System.Drawing.Point(315, 88);
            this.buttonComm4.Name = "buttonComm4";
            this.buttonComm4.Size = new System.Drawing.Size(75, 23);
            this.buttonComm4.TabIndex = 7;
            this.buttonComm4.Text = "Send";
            this.buttonComm4.UseVisualStyleBackColor = true;
            this.buttonComm4.Click += new System.EventHandler(this.buttonComm4_Click);
            // 
            // buttonComm3
            // 
            this.buttonComm3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComm3.Location = new System.Drawing.Point(315, 62);
            this.buttonComm3.Name = "buttonComm3";
            this.buttonComm3.Size = new System.Drawing.Size(75, 23);
            this.buttonComm3.TabIndex = 6;
            this.buttonComm3.Text = "Send";
            this.buttonComm3.UseVisualStyleBackColor = true;
            this.buttonComm3.Click += new System.EventHandler(this.buttonComm3_Click);
            // 
            // buttonComm2
            // 
            this.buttonComm2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComm2.Location = new System.Drawing.Point(315, 36);
            this.buttonComm2.Name = "buttonComm2";
            this.buttonComm2.Size = new System.Drawing.Size(75, 23);
            this.buttonComm2.TabIndex = 5;
            this.buttonComm2.Text = "Send";
            this.buttonComm2.UseVisualStyleBackColor = true;
            this.buttonComm2.Click += new System.EventHandler(this.buttonComm2_Click);
            // 
            // buttonComm1
            // 
            this.buttonComm1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComm1.Location = new System.Drawing.Point(315, 10);
            this.buttonComm1.Name = "buttonComm1";
            this.buttonComm1.Size = new System.Drawing.Size(75, 23);
            this.buttonComm1.TabIndex = 4;
            this.buttonComm1.Text = "Send";
            this.buttonComm1.UseVisualStyleBackColor = true;
            this.buttonComm1.Click += new System.EventHandler(this.buttonComm1_Click);
            // 
            // textBoxComm4
            // 
            this.textBoxComm4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComm4.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxComm4.Location = new System.Drawing.Point(12, 89);
            this.textBoxComm4.Name = "textBoxComm4";
            this.textBoxComm4.Size = new System.Drawing.Size(297, 21);
            this.textBoxComm4.TabIndex = 3;
            // 
            // textBoxComm3
            // 
            this.textBoxComm3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComm3.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxComm3.Location = new System.Drawing.Point(12, 63);
            this.textBoxComm3.Name = "textBoxComm3";
            this.textBoxComm3.Size = new System.Drawing.Size(297, 21);
            this.textBoxComm3.TabIndex = 2;
            // 
            // textBoxComm2
            // 
            this.textBoxComm2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComm2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxComm2.Location = new System.Drawing.Point(12, 37);
            this.textBoxComm2.Name = "textBoxComm2";
            this.textBoxComm2.Size = new System.Drawing.Size(297, 21);
            this.textBoxComm2.TabIndex = 1;
            // 
            // textBoxComm1
            // 
            this.textBoxComm1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComm1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxComm1.Location = new System.Drawing.Point(12, 11);
            this.textBoxComm1.Name = "textBoxComm1";
            this.textBoxComm1.Size = new System.Drawing.Size(297, 21);
            this.textBoxComm1.TabIndex = 0;
            // 
            // richTextBoxOut
            // 
            this.richTextBoxOut.AcceptsTab = true;
            this.richTextBoxOut.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxOut.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxOut.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxOut.Name = "richTextBoxOut";
            this.richTextBoxOut.ReadOnly = true;
            this.richTextBoxOut.Size = new System.Drawing.Size(402, 158);
            this.richTextBoxOut.TabIndex = 0;
            this.richTextBoxOut.Text = "";
            this.richTextBoxOut.WordWrap = false;
            // 
            // checkBoxUpper
            // 
            this.checkBoxUpper.AutoSize = true;
            this.checkBoxUpper.Location = new System.Drawing.Point(27, 116);
            this.checkBoxUpper.Name = "checkBoxUpper";
            this.checkBoxUpper.Size = new System.Drawing.Size(78, 17);
            this.checkBoxUpper.TabIndex = 8;
            this.checkBoxUpper.Text = "Uppercase";
            this.checkBoxUpper.UseVisualStyleBackColor = true;
            // 
            // FormManualTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 300);
            this.Controls.Add(this.splitContainer);
            this.Name = "FormManualTest";
            this.Text = "Manual Commands";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
