/*
 * Shows trace records that arrive as byte arrays on a queue shared with the code that creates the
 * form. inicTraces loads trace definitions from a file, rebuilds the filter checklist and starts a
 * 100 ms timer. Each tick drains queued buffers through getQueue, which turns each one into a
 * TraceRecord, keeps it in tRecords and shows it if its filter is checked. regenList replays
 * tRecords into the list box whenever filters or time display change, and selecting a record loads
 * its source file into the lower pane. Methods that touch the record list take a lock on the form.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zendelia.DebugTrace
{
    /// <summary>
    /// DebugTrace formular
    /// </summary>
    public partial class FormTrace : Form
    {
        #region Fields
        /// <summary>
        /// Filled by the code that creates the form; only dequeued here, at most 21 buffers per
        /// timer tick.
        /// </summary>
        private Queue<byte[]> traceQ;
        /// <summary>
        /// Trace definitions from the loaded file; each TraceRecord is built against this array.
        /// </summary>
        private TraceData[] traces;
        /// <summary>
        /// Every dequeued record, filtered or not, is kept here so regenList can show it later when
        /// its filter is checked.
        /// </summary>
        private List<TraceRecord> tRecords = new List<TraceRecord>();
        /// <summary>
        /// Cap on visible rows; the oldest row is dropped first, so the newest 1000 matches stay.
        /// </summary>
        private int maxListboxItem = 1000;
        /// <summary>
        /// AbsTime_ms of the previous visible record, used for relative times; -1 means no visible
        /// record yet.
        /// </summary>
        private double time = -1;
        /// <summary>
        /// Countdown in milliseconds: 100 per tick, so it reaches zero after 650 ticks (about 65 s)
        /// without a restart record.
        /// </summary>
        private int timeOut = 65000;
        /// <summary>
        /// Black marks "not captured yet"; the first status call stores the label's own background
        /// here.
        /// </summary>
        private Color defBackground = Color.Black;
        /// <summary>
        /// Chooses the status label colour: default, yellow or pink.
        /// </summary>
        private enum Stat
        {
            NORM,
            WARN,
            ERROR
        };
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public FormTrace(Queue<byte[]> traceQ)
        {
            InitializeComponent();

            this.traceQ = traceQ;
            inicTraces("");
            // The timer stays off until a trace file is loaded from the menu.
            timer100ms.Enabled = false;
            status(Stat.WARN, "TRACE FILE?");
        }
        #endregion Constructors

        #region Methods (All)
        private void inicTraces(string filename)
        {
            lock (this)
            {
                // Stopped first so no tick adds records while the lists are being cleared.
                timer100ms.Enabled = false;

                tRecords.Clear();
                listBoxTrace.Items.Clear();
                TraceRecord.ResetTimes();
                time = -1;

                try
                {
                    traces = Storage.LoadTraces(filename);
                    FileInfo fi = new FileInfo(filename);
                    // Bit 0 of the first definition's OptionFlags adds "<!>" to the title; an
                    // empty array or a null first entry throws here and ends in the catch.
                    string en = (traces[0].OptionFlags & 1) > 0 ? "<!>" : "";
                    
                    this.Text = string.Format("{0} ({1}) {2}", fi.FullName, fi.LastWriteTime.ToString(), en);

                    List<TraceFilter> cFT = new List<TraceFilter>();

                    // Collects the old filters with their current check states and clears their
                    // Flag, which marks "already re-added".
                    for (int i = 0; i < cListBoxFilter.Items.Count; i++)
                    {
                        TraceFilter item = (TraceFilter)cListBoxFilter.Items[i];
                        item.Flag = false;
                        item.Enable = cListBoxFilter.GetItemChecked(i);
                        cFT.Add(item);
                    }

                    cListBoxFilter.Items.Clear();

                    // Rebuilds the filter list in definition order, keeping the old check state
                    // per label. Example: old [A checked, B unchecked] and new formats A, C, A
                    // give [A checked, C unchecked]; both A definitions get FilterIndex 0, and B
                    // is dropped.
                    foreach (TraceData item in traces)
                    {
                        if (item != null)
                        {
                            bool mark = false;
                            for (int i = 0; i < cFT.Count; i++)
                            {
                                if (cFT[i].Label == TraceFilter.formatToLabel(item.Format))
                                {
                                    mark = true;
                                    // The first definition with a label re-adds the old filter;
                                    // later ones with that label only look up its index.
                                    if (!cFT[i].Flag)
                                    {
                                        cListBoxFilter.Items.Add(cFT[i], cFT[i].Enable);
                                        item.FilterIndex = cListBoxFilter.Items.Count - 1;
                                        cFT[i].Flag = true;
                                        break;
                                    }
                                    item.FilterIndex = cListBoxFilter.Items.IndexOf(cFT[i]);
                                    break;
                                }
                            }
                            // A label not seen before gets a new, unchecked filter; it is added to
                            // cFT so later definitions with the same label share it.
                            if (!mark)
                            {
                                TraceFilter tf = new TraceFilter(item.Format);
                                tf.Enable = false;
                                tf.Flag = true;
                                cListBoxFilter.Items.Add(tf, tf.Enable);
                                item.FilterIndex = cListBoxFilter.Items.Count - 1;
                                cFT.Add(tf);
                            }

                        }
                    }

                    status(Stat.NORM, "Wait ...");
                    this.timeOut = 65000;
                    timer100ms.Enabled = true;
                }
                catch
                {
                    // On any load failure the definitions become 256 null slots and no filters
                    // remain; the timer stays off because it was disabled above.
                    status(Stat.ERROR, "TRACE FILE?");
                    traces = new TraceData[256];
                    for (int i = 0; i < traces.Length; i++)
                    {
                        traces[i] = null;
                    }
                    cListBoxFilter.Items.Clear();
                }
            }
        }

        private void timer100ms_Tick(object sender, EventArgs e)
        {
            int countTask = 0;
            timeOut -= 100;
            // Checks for exactly zero, so the message appears once; the count keeps going negative
            // until something resets it.
            if (timeOut == 0)
            {
                status(Stat.ERROR, "TIME OUT!");
            }

            while (traceQ.Count > 0)
            {
                getQueue();
                // The check comes after the call, so at most 21 buffers are handled per tick,
                // which keeps the UI responsive.
                if (++countTask > 20)
                {
                    break;
                }
            }

            if (countTask > 0)
            {
                status(Stat.NORM, string.Format("Buff({0})", tRecords.Count));
            }
        }

        private void getQueue()
        {
            lock (this)
            {
                if (traceQ.Count == 0)
                {
                    return;
                }
                byte[] data = traceQ.Dequeue();
                // A first byte of 0 restarts the timeout countdown.
                if (data[0] == 0)     // FormatZero - Start trace
                {
                    timeOut = 65000;
                }
                TraceRecord tr = new TraceRecord(data, traces);
                tRecords.Add(tr);
                // Records with no definition or an unchecked filter are stored but not shown.
                if (tr.TraceData == null)
                {
                    return;
                }
                int index = tr.TraceData.FilterIndex;
                if (index < 0 || index >= cListBoxFilter.Items.Count || !cListBoxFilter.GetItemChecked(index))
                {
                    return;
                }

                // The first visible record is measured against itself; each later record is
                // measured against the previous visible one, not the previous received.
                if (time < 0)
                {
                    time = tr.AbsTime_ms;
                }
                tr.CalcRelTime(time);
                time = tr.AbsTime_ms;

                listBoxTrace.BeginUpdate();
                listBoxTrace.Items.Add(tr);
                if (listBoxTrace.Items.Count > maxListboxItem)
                {
                    listBoxTrace.Items.RemoveAt(0);
                }
                if (menuAutoScroll.Checked)
                {
                    // Scrolls to the newest row when "Auto list" is checked.
                    listBoxTrace.TopIndex = listBoxTrace.Items.Count - 1;
                }
                listBoxTrace.EndUpdate();
            }
        }

        private void status(Stat stat, string text)
        {
            labelStat.Text = text;
            // Captures the label's original colour on the first call so NORM can restore it.
            if (defBackground == Color.Black)
            {
                defBackground = labelStat.BackColor;
            }
            switch (stat)
            {
                case Stat.NORM :
                    if (labelStat.BackColor != defBackground)
                    {
                        labelStat.BackColor = defBackground;
                    }
                    break;
                case Stat.WARN :
                    if (labelStat.BackColor != Color.Yellow)
                    {
                        labelStat.BackColor = Color.Yellow;
                    }
                    break;
                case Stat.ERROR :
                    if (labelStat.BackColor != Color.Pink)
                    {
                        labelStat.BackColor = Color.Pink;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the visible list from all stored records with the current filters. Relative
        /// times are recomputed along the new visible sequence. fixitem restores the previous
        /// selection and scroll by index, so the same position, not necessarily the same record, is
        /// shown again.
        /// </summary>
        private void regenList(bool fixitem)
        {
            lock (this)
            {
                int item = listBoxTrace.SelectedIndex;
                int top = listBoxTrace.TopIndex;
                this.time = -1;

                listBoxTrace.BeginUpdate();

                listBoxTrace.Items.Clear();
                foreach (TraceRecord tr in tRecords)
                {
                    if (tr.TraceData != null)
                    {
                        int index = tr.TraceData.FilterIndex;
                        if (index >= 0 && index < cListBoxFilter.Items.Count && cListBoxFilter.GetItemChecked(index))
                        {
                            if (time < 0)
                            {
                                time = tr.AbsTime_ms;
                            }
                            tr.CalcRelTime(time);
                            time = tr.AbsTime_ms;
                            listBoxTrace.Items.Add(tr);
                            if (listBoxTrace.Items.Count > maxListboxItem)
                            {
                                listBoxTrace.Items.RemoveAt(0);
                            }
                        }
                    }
                }

                if (fixitem)
                {
                    listBoxTrace.SelectedIndex = item;
                    listBoxTrace.TopIndex = top;
                }

                listBoxTrace.EndUpdate();
            }
        }

        /// <summary>
        /// Also handles the "Time null" menu item: the selected record's absolute time becomes the
        /// offset shared by every TraceRecord, and the list is redrawn.
        /// </summary>
        private void listBoxTrace_DoubleClick(object sender, EventArgs e)
        {
            TraceRecord EOsn = (TraceRecord)listBoxTrace.SelectedItem;
            if (EOsn == null)
            {
                return;
            }
            TraceRecord.OffsetTime_ms = EOsn.AbsTime_ms;
            regenList(true);
        }

        private void listBoxTrace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxTrace.SelectedItem == null)
            {
                return;
            }
            TraceData tr = ((TraceRecord)listBoxTrace.SelectedItem).TraceData;
            listBoxSrc.BeginUpdate();

            try
            {
                // TraceNumber 0 has no source to show, so the pane is cleared. Otherwise the whole
                // file is read, numbered and tab-expanded, and the record's 1-based line is
                // selected if the file is long enough. Any exception, such as a missing file,
                // shows "File ERROR!".
                if (tr.TraceNumber == 0)
                {
                    listBoxSrc.Items.Clear();
                }
                else
                {
                    string[] ns = File.ReadAllLines(tr.FileName);
                    for (int i = 0; i < ns.Length; i++)
                    {
                        ns[i] = tab2space(ns[i], i + 1);
                    }
                    listBoxSrc.Items.Clear();
                    listBoxSrc.Items.AddRange(ns);
                    if (ns.Length >= tr.LineNumber)
                    {
                        listBoxSrc.SelectedIndex = tr.LineNumber - 1;
                    }
                }
                labelLine.Text = "Line: " + tr.LineNumber.ToString();
                labelFile.Text = "File: " + tr.FileName;
            }
            catch
            {
                listBoxSrc.Items.Clear();
                labelLine.Text = "File ERROR!";
                labelFile.Text = "";
            }

            listBoxSrc.EndUpdate();
        }

        private void menuAbsTime_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item, so Checked holds the new state.
            TraceRecord.ShowTime = menuAbsTime.Checked;
            regenList(true);
        }

        private void menuRelTime_Click(object sender, EventArgs e)
        {
            TraceRecord.ShowDTime = menuRelTime.Checked;
            regenList(true);
        }

        private void cListBoxFilter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left-button release rebuilds the list from the checklist's check states; the scroll
        /// position is not kept.
        /// </summary>
        private void cListBoxFilter_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                regenList(false);
            }
        }

        /// <summary>
        /// Prefixes the line number right-aligned in five columns plus two spaces (7 gives "    7
        /// "). Each tab becomes four spaces, not a tab-stop fill: "\tx" gives "    x". The index
        /// then moves over the inserted spaces, so the loop ends.
        /// </summary>
        private string tab2space(string src, int lineNumb)
        {
            StringBuilder sb = new StringBuilder(src);
            if (lineNumb > 0)
            {
                sb.Insert(0, string.Format("{0,5:d}  ", lineNumb));
            }

            for (int i = 0; i < sb.Length; i++)
            {
                if (sb[i] == '\t')
                {
                    sb[i] = ' ';
                    sb.Insert(i, "   ");
                }
            }
            return sb.ToString();
        }

        private void menuFileLoadTrace_Click(object sender, EventArgs e)
        {
            if (openFileDialogTrace.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialogTrace.CheckFileExists)
                {
                    // The watcher follows the chosen directory, but its designer Filter still
                    // limits events to files named traces.trd.
                    fileSystemWatcherTrace.Path = Path.GetDirectoryName(openFileDialogTrace.FileName);
                    fileSystemWatcherTrace.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime;

                    timer100ms.Stop();
                    inicTraces(openFileDialogTrace.FileName);
                    // Restarts the timer even when inicTraces failed and left it disabled.
                    timer100ms.Start();
                }
            }
        }

        /// <summary>
        /// Events reach the UI thread through SynchronizingObject. Any change, creation or deletion
        /// reloads the dialog's file, which clears all stored records.
        /// </summary>
        private void fileSystemWatcherTrace_Changed(object sender, FileSystemEventArgs e)
        {
            timer100ms.Stop();
            inicTraces(openFileDialogTrace.FileName);
            timer100ms.Start();
        }

        private void menuFileExpClipb_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                StringBuilder sb = new StringBuilder();

                // Pauses queue draining during the copy and restores the earlier timer state
                // afterwards.
                bool tOn = timer100ms.Enabled;
                timer100ms.Enabled = false;

                for (int i = 0; i < listBoxTrace.Items.Count; i++)
                {
                    sb.Append(listBoxTrace.Items[i].ToString());
                    sb.AppendLine();
                }

                // SetText refuses an empty text.
                if (sb.Length > 0) Clipboard.SetText(sb.ToString());

                timer100ms.Enabled = tOn;
            }
        }
        #endregion Methods
    }
}
