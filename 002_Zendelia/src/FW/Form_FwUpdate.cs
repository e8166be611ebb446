/*
 * Flashes firmware to a device over a serial port from a dialog. The constructor builds the paths
 * of a readme and an Hdl image under the startup folder. Load shows the readme, loads the image
 * into Fw, prints its header and an estimated transfer time, and enables the update button only on
 * success. The button opens the port and starts bwFw, whose worker probes for the bootloader and
 * then writes Fw row by row, with a per-row acknowledge and retries. Text and progress return
 * through ReportProgress, and the completion handler closes the port, reports the result and
 * re-enables the buttons.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Zendelia.Resource;
using Zendelia.FW.Hdl;

namespace Zendelia.FW
{
    public class Form_FwUpdate : Form, ILocalize
    {
        private const string CRLF = "\r\n";
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer;
        private RichTextBox richTextBox;
        private Button button_Fw;
        private Button button_Cancel;
        private ProgressBar pBar;
        private System.ComponentModel.BackgroundWorker bwFw;
        /// <summary>
        /// Created in the constructor. Baud rate and name are applied only when an update starts,
        /// and the completion handler closes the port again.
        /// </summary>
        public SerialPort serialPort;
        /// <summary>
        /// Failure count for a whole programming run. It is reset once in programFw, raised by
        /// every failed row attempt and every failed bootloader search, and the run aborts once it
        /// reaches 10.
        /// </summary>
        private int errCnt;
        /// <summary>
        /// Set by findBootloader to the device's reported version as three dot-separated numbers,
        /// e.g. "1.2.3", and printed by the worker.
        /// </summary>
        private string oldVersion;
        /// <summary>
        /// Up to 12 chars read from the device after its version; stays empty for PIC16F87X images.
        /// </summary>
        private string oldName;
        private string FileVersionInfo;
        private string FileHdl;
        private string PortName;
        private int PortSpeed;
        /// <summary>
        /// Loaded Hdl image. Its HdlType picks the command bytes in findBootloader and programFw,
        /// and programFw calls SelectRow before writing Bytes for each row.
        /// </summary>
        private FwData Fw;


        public Form_FwUpdate(string portName, int portSpeed, string hdlName, string verName)
        {
            InitializeComponent();

            serialPort = new SerialPort();
            // InicLocalizeControl overwrites Text, so it must run before the port name is appended
            // to Text below.
            InicLocalizeControl();
            Fw = new FwData(1024);

            // An empty readme name stays empty, so the info text is shown instead.
            FileVersionInfo = verName.Length > 0 ? Application.StartupPath + @"\" + verName : "";
            FileHdl = Application.StartupPath + @"\" + hdlName;

            this.PortName = portName;
            this.PortSpeed = portSpeed;
            this.Text += string.Format(@" ({0})", portName);
        }

        private void FormFwUpdate_Load(object sender, EventArgs e)
        {
            // Readme inic:
            try
            {
                if (FileVersionInfo.Length > 0)
                {
                    // Any failure here, such as a missing readme, is caught below and only
                    // reported, so the Hdl image is still loaded afterwards.
                    richTextBox.LoadFile(FileVersionInfo);
                }
                else
                {
                    richTextBox.SelectionColor = System.Drawing.Color.Blue;
                    richTextBox.AppendText(localize.Loc("Msg_Info"));
                }
            }
            catch (Exception ex)
            {
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(localize.Loc("Msg_Error") + "!\r\n");
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(ex.Message + CRLF);
                System.Media.SystemSounds.Beep.Play();
            }

            // Info:
            richTextBox.SelectionColor = System.Drawing.SystemColors.WindowText;
            richTextBox.AppendText("\r\n=========================================\r\n");

            // button_Fw starts disabled from the designer, so it stays usable only when LoadFile
            // succeeds.
            if (Fw.LoadFile(FileHdl))
            {
                richTextBox.AppendText(localize.Loc("Msg_FwLoaded") + ":\r\n");

                richTextBox.SelectionColor = System.Drawing.Color.Blue;
                richTextBox.AppendText(" - Format:  " + Fw.HdlTypeNumber.ToString() + " (" + Fw.HdlType.ToString() + ")\r\n");

                richTextBox.SelectionColor = System.Drawing.Color.Blue;
                richTextBox.AppendText(" - Version: " + Fw.HdlVer + " " + Fw.HdlName + "\r\n");

                if (Fw.HdlConvTm.Length > 0)
                {
                    richTextBox.SelectionColor = System.Drawing.Color.Blue;
                    richTextBox.AppendText(" - Date:    " + Fw.HdlConvTm + "\r\n");
                }

                if (Fw.HdlDlVer.Length > 0)
                {
                    richTextBox.SelectionColor = System.Drawing.Color.Blue;
                    richTextBox.AppendText(" - Boot ID: " + Fw.HdlDlVer + "\r\n");
                }

                // Worked example: AllByte 16384, Lenght 256, PortSpeed 19200 gives (16384 + 2560)
                // * 10 / 19200 = 9 s. A PIC16F87X image adds 16384 * 15 / 10000 = 24, for 33 s in
                // total.
                int sec = (Fw.AllByte + (Fw.Lenght * 10)) * 10 / PortSpeed;
                if (Fw.HdlType == FwType.PIC16F87X)
                    sec += (Fw.AllByte * 15) / 10000;

                // Seconds are not zero-padded, so 65 s prints as "~1:5sec".
                int minuta = sec / 60;
                sec %= 60;

                richTextBox.SelectionColor = System.Drawing.Color.Green;
                richTextBox.AppendText("\r\n ~" + minuta + ":" + sec + "sec\r\n");

                button_Fw.Enabled = true;
            }
            else
            {
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText("Hdl file error!\r\n");
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(Fw.ErrMessage + CRLF);
                button_Fw.Enabled = false;
                System.Media.SystemSounds.Asterisk.Play();
            }

            richTextBox.SelectionColor = System.Drawing.SystemColors.WindowText;
            richTextBox.AppendText("=========================================\r\n");
        }

        private void buttonFw_Click(object sender, EventArgs e)
        {
            // Baud and port name are set before Open. Both buttons are disabled so the dialog
            // cannot be closed, or the run restarted, while the worker uses the port.
            serialPort.BaudRate = PortSpeed;
            button_Cancel.Enabled = false;
            button_Fw.Enabled = false;

            try
            {
                serialPort.PortName = PortName;
                serialPort.Open();

                // Marquee lasts until the worker's first ReportProgress, which switches the bar to
                // Blocks.
                pBar.Style = ProgressBarStyle.Marquee;
                richTextBox.SelectionColor = System.Drawing.SystemColors.WindowText;
                richTextBox.AppendText(CRLF + localize.Loc("Msg_BootloaderIdent") + " ...\r\n");

                bwFw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                try
                {
                    // Closes the port if it did open, ignoring any error from that, so the message
                    // printed below is the original failure.
                    if (serialPort != null && serialPort.IsOpen)
                        serialPort.Close();
                }
                catch { }

                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(localize.Loc("Msg_Error") + "!\r\n");
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(ex.Message + CRLF);

                // Only Cancel is re-enabled on this path; button_Fw stays disabled.
                button_Cancel.Enabled = true;
            }
        }

        private void bwFw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches the UI only through ReportProgress. An
            // exception thrown here, or in the methods it calls, reaches RunWorkerCompleted as
            // e.Error.
            if (findBootloader())
            {
                bwFw.ReportProgress(0, " - Hw version:\t" + oldVersion + " " + oldName);
                programFw();
            }
            else
                throw new Exception(localize.Loc("Msg_HwNoAnswer"));
        }

        private void bwFw_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The first report ends the Marquee started in buttonFw_Click;
            // a null UserState updates only the bar.
            if (pBar.Style != ProgressBarStyle.Blocks)
                pBar.Style = ProgressBarStyle.Blocks;

            pBar.Value = e.ProgressPercentage;

            if (e.UserState != null)
            {
                richTextBox.AppendText((string)e.UserState + CRLF);
            }
        }

        private void bwFw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The port is closed on success and on failure alike, and errors from closing are
                // ignored.
                if (serialPort.IsOpen)
                    serialPort.Close();
            }
            catch { }

            if (e.Error != null)
            {
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(e.Error.Message + CRLF);
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText("\r\n*** " + localize.Loc("Msg_UpdateBreak") + "! ***\r\n");
                richTextBox.SelectionColor = System.Drawing.Color.Red;
                richTextBox.AppendText(localize.Loc("Msg_UpdateBreakHelp") + "!\r\n");

                System.Media.SystemSounds.Asterisk.Play();
            }
            else
            {
                richTextBox.SelectionColor = System.Drawing.Color.Blue;
                richTextBox.AppendText("\r\n*** " + localize.Loc("Msg_UpdateFinale") + "! ***\r\n");

                System.Media.SystemSounds.Beep.Play();
            }

            button_Cancel.Enabled = true;
            button_Fw.Enabled = true;
            pBar.Style = ProgressBarStyle.Blocks;
        }

        private bool findBootloader()
        {
            int i, j, Find;
            byte[] Txd0A = new byte[1];
            int Rxd0A;
            bool res = false;

            // The caller's timeout is saved and restored at the end, so programFw's 400 ms
            // survives a re-search from its retry path. Here 100 ms bounds the wait for each
            // probe's reply.
            int timeout = serialPort.ReadTimeout;
            serialPort.ReadTimeout = 100;
            serialPort.DiscardOutBuffer();
            serialPort.DiscardInBuffer();

            // PIC16F87X images use a different probe byte and expected reply byte from the other
            // types.
            if (Fw.HdlType == FwType.PIC16F87X)
            {
                Txd0A[0] = 234;
                Rxd0A = 235;
            }
            else
            {
                Txd0A[0] = 224;
                Rxd0A = 225;
            }

            oldVersion = "";
            oldName = "";

            // Sends up to 100 probes. The first matching reply drops i to 2, so one last probe
            // follows: a reply at i = 40 sets i = 2, the loop steps to 1, sends once more and
            // exits. A timeout or any other reply byte just moves on to the next probe.
            for (i = 100, j = 0; i > 0; i--)
            {
                serialPort.Write(Txd0A, 0, 1);

                try
                {
                    if (serialPort.ReadByte() == Rxd0A)
                    {
                        if (i > 2)
                            i = 2;

                        if (Fw.HdlType == FwType.PIC16F87X)
                        {
                            // For PIC16F87X the reply carries one ignored char and three version
                            // bytes. A later matching reply reads them again and overwrites
                            // oldVersion.
                            serialPort.ReadChar();
                            oldVersion = serialPort.ReadByte().ToString() + ".";
                            oldVersion += serialPort.ReadByte().ToString() + ".";
                            oldVersion += serialPort.ReadByte().ToString();

                            res = true;
                        }
                        else
                            res = true;
                    }
                }
                catch (TimeoutException)
                {
                }
            }

            // Other types fetch the version and the name with a separate request after detection.
            // A timeout anywhere in it turns the whole result false.
            if (Fw.HdlType != FwType.PIC16F87X)
            {
                if (res == true)
                {
                    Txd0A[0] = 234;
                    Rxd0A = 231;

                    try
                    {
                        serialPort.Write(Txd0A, 0, 1);
                        serialPort.ReadChar();

                        oldVersion += serialPort.ReadByte().ToString() + ".";
                        oldVersion += serialPort.ReadByte().ToString() + ".";
                        oldVersion += serialPort.ReadByte().ToString();

                        // The name is read char by char and stops after 12 chars or at a zero
                        // char.
                        for (j = 0; j < 12; j++)
                        {
                            Find = serialPort.ReadChar();
                            if (Find <= 0)
                                break;

                            oldName += System.Convert.ToString((char)Find);
                        }
                    }
                    catch (TimeoutException)
                    {
                        res = false;
                    }
                }
            }

            // Both buffers are cleared again so that bytes left over from probing are not read by
            // the next caller.
            serialPort.DiscardOutBuffer();
            serialPort.DiscardInBuffer();
            serialPort.ReadTimeout = timeout;

            return res;
        }

        private void programFw()
        {
            int i, j, Find, Rxd;
            byte[] Txd0A = new byte[1];

            int timeout = serialPort.ReadTimeout;

            // The write command byte is the same for both types; only the expected acknowledge
            // byte differs.
            if (Fw.HdlType == FwType.PIC16F87X)
            {
                Txd0A[0] = 227;
                Find = 228;
            }
            else
            {
                Txd0A[0] = 227;
                Find = 238;
            }

            // Each row's acknowledge may take up to 400 ms.
            serialPort.ReadTimeout = 400;
            serialPort.DiscardOutBuffer();
            serialPort.DiscardInBuffer();

            // Program:
            i = 0;
            // Selects the first row, whose return value is not checked, so row 0 is always sent.
            // errCnt starts at zero here and is not reset per row.
            Fw.SelectRow(0);
            errCnt = 0;

            bwFw.ReportProgress(0, localize.Loc("Msg_Update") + " ...");

            do
            {
                // Percent of rows started. With 5 rows, i = 0..4 gives 0, 25, 50, 75, 100; one row gives 0.
                bwFw.ReportProgress(100 * i / Math.Max(1, Fw.Lenght - 1));

                // write FW:
                for (j = 0; j < 4; j++)
                {
                    // Up to four attempts per row: the command byte, then the row's bytes, then
                    // one acknowledge byte is read. A wrong byte is handled like a timeout, and
                    // success breaks out with j below 4.
                    try
                    {
                        serialPort.Write(Txd0A, 0, 1);
                        serialPort.Write(Fw.Bytes, 0, Fw.ByteLenght);

                        // wait for acknowledge:
                        Rxd = serialPort.ReadByte();
                        if (Rxd != Find)
                            throw new TimeoutException();

                        break;
                    }
                    catch (TimeoutException)
                    {
                        errCnt++;
                        bwFw.ReportProgress(100 * i / (Fw.Lenght - 1), "Repeat ...");

                        // After a failed attempt the bootloader is searched again until it is
                        // found. Each failed search also raises errCnt, so 3 failed rows plus 7
                        // failed searches reach 10 and abort the run.
                        while (!findBootloader())
                        {
                            Thread.Sleep(100);
                            if (++errCnt >= 10)
                                throw new Exception(localize.Loc("Msg_HwNoAnswer"));
                        }
                    }
                }
                // j reaches 4 only when all four attempts failed and every re-search succeeded.
                if (j > 3)
                    throw new Exception(localize.Loc("Msg_BootloaderIgnore"));

                // The loop ends when SelectRow(i) returns false.
                i++;
            } while (Fw.SelectRow(i));

            // end com:
            if (Fw.HdlType == FwType.PIC16F87X)
                Txd0A[0] = 237;
            else
                Txd0A[0] = 239;

            // The end byte is written twice and no reply is read. An exception above skips the
            // timeout restore that follows, but the completion handler closes the port in any
            // case.
            serialPort.Write(Txd0A, 0, 1);
            serialPort.Write(Txd0A, 0, 1);

            serialPort.ReadTimeout = timeout;
        }


        #region Localize:
        /// <summary>
        /// Hidden from the designer's property grid; exposes the same LocalizeHelp that supplies
        /// every text on this form.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public LocalizeHelp Localize { get { return localize; } }
        /// <summary>
        /// As a field initializer it exists before the constructor body calls InicLocalizeControl.
        /// </summary>
        LocalizeHelp localize = new LocalizeHelp("Os18lib");

        private void InicLocalizeControl()
        {
            this.Text = localize.Loc("Form_FwUpdate");
            button_Cancel.Text = localize.Loc("Button_Exit");
            button_Fw.Text = localize.Loc("Button_Fw");
        }
        #endregion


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
        /// Designer layout: button_Fw starts disabled, and button_Cancel is the form's CancelButton
        /// with DialogResult.Cancel, so Escape or a click closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FwUpdate));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.button_Fw = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.bwFw = new System.ComponentModel.BackgroundWorker();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.richTextBox);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.button_Fw);
            this.splitContainer.Panel2.Controls.Add(this.button_Cancel);
            this.splitContainer.Panel2.Controls.Add(this.pBar);
            this.splitContainer.Size = new System.Drawing.Size(328, 290);
            this.splitContainer.SplitterDistance = 208;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.HideSelection = false;
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(324, 204);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.TabStop = false;
            this.richTextBox.Text = "";
            // 
            // button_Fw
            // 
            this.button_Fw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Fw.Enabled = false;
            this.button_Fw.Location = new System.Drawing.Point(214, 13);
            this.button_Fw.Name = "button_Fw";
            this.button_Fw.Size = new System.Drawing.Size(100, 23);
            this.button_Fw.TabIndex = 2;
            this.button_Fw.Text = "Frissítés";
            this.button_Fw.UseVisualStyleBackColor = true;
            this.button_Fw.Click += new System.EventHandler(this.buttonFw_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(214, 42);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(100, 23);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Kilépés";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // pBar
            // 
            this.pBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar.Location = new System.Drawing.Point(10, 13);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(186, 23);
            this.pBar.TabIndex = 0;
            // 
            // bwFw
            // 
            this.bwFw.WorkerReportsProgress = true;
            this.bwFw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFw_DoWork);
            this.bwFw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFw_RunWorkerCompleted);
            this.bwFw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwFw_ProgressChanged);
            // 
            // Form_FwUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(328, 290);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "Form_FwUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hardver firmware frissítés";
            this.Load += new System.EventHandler(this.FormFwUpdate_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
