/*
 * Lists the presets of every register group of the main window in one checked list, restores their
 * ticks from a per-hardware settings file, and saves all ticks again on each change. The Run
 * button sends the commands of the ticked presets to the module. Each tick lives in two places,
 * the list's check state and the preset's Enable flag, and the constructor and the ItemCheck
 * handler keep the two equal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zendelia;
using Zendelia.Control;
using Zendelia.hide;
using Zendelia.Register;
using Zendelia.Resource;

namespace MelneTor
{
    /// <summary>
    /// Quick hardware settings: the ticked presets of the register groups run on the module.
    /// The ticks are kept per hardware in its settings file.
    /// </summary>
    public class FormHwActions : Form
    {
        private mainForm main;
        private LocalizeHelp loc = new LocalizeHelp();
        private CheckedListBox listComms = new CheckedListBox();
        private Button buttonRun = new Button();
        /// <summary>
        /// Resolved once, when the form is created, from the static RegBaseClass.name.
        /// </summary>
        private string setsFile = SetsAppl.Setting.GetQhwSettingsFile(RegBaseClass.name);

        public FormHwActions(mainForm main)
        {
            this.main = main;
            Text = loc.Loc("Menu_Hw_QSet");
            StartPosition = FormStartPosition.CenterParent;
            listComms.Dock = DockStyle.Fill;
            listComms.CheckOnClick = true;
            buttonRun.Dock = DockStyle.Bottom;
            buttonRun.Text = loc.Loc("Button_HwRun");
            buttonRun.Click += new EventHandler(buttonRun_Click);
            Controls.Add(listComms);
            Controls.Add(buttonRun);

            // Presets of all groups go into one list in group order; a group whose Comms is null
            // adds nothing.
            foreach (RegBaseClass r in main.regs)
            {
                if (r.Comms != null)
                {
                    listComms.Items.AddRange(r.Comms);
                }
            }
            // Built in list order from the current Enable flags, so entry i belongs to list item i
            // whatever values Load puts into it.
            List<SetValueKey> sets = ticks();
            SetValueKey.Load(setsFile, sets);
            for (int i = 0; i < sets.Count; i++)
            {
                // Sets the tick and the Enable flag together. ItemCheck is attached only after
                // this loop, so restoring neither saves the file nor clears other ticks of a
                // group.
                listComms.SetItemChecked(i, ((RegCommClass)listComms.Items[i]).Enable = sets[i].vBool);
            }
            listComms.ItemCheck += new ItemCheckEventHandler(listComms_ItemCheck);
        }

        // One name|value entry per preset, the value is its tick.
        private List<SetValueKey> ticks()
        {
            List<SetValueKey> sets = new List<SetValueKey>();
            foreach (RegCommClass c in listComms.Items)
            {
                sets.Add(new SetValueKey(c.Name, c.Enable ? "1" : "0"));
            }
            return sets;
        }

        private void listComms_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the new state comes from
            // e.NewValue and not from the list.
            RegCommClass comm = (RegCommClass)listComms.Items[e.Index];
            comm.Enable = e.NewValue == CheckState.Checked;
            // Presets of one group above 0 exclude each other.
            if (comm.Enable && comm.AretalGroup > 0)
            {
                // Example: ticking a preset of group 2 unticks every other group-2 preset. Each
                // SetItemChecked raises this handler again with Unchecked, which only clears that
                // preset's Enable and saves.
                for (int i = 0; i < listComms.Items.Count; i++)
                {
                    if (i != e.Index && ((RegCommClass)listComms.Items[i]).AretalGroup == comm.AretalGroup)
                    {
                        listComms.SetItemChecked(i, false);
                    }
                }
            }
            // ticks() reads the Enable flags rather than the check states, because the state of
            // the item being changed is not updated yet.
            SetValueKey.Save(setsFile, ticks());
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            Os18Control os = main.os18Control;
            if (!os.IsOpen)
            {
                // A closed port is reopened under its current name before the connection check.
                os.SetPortName(os.GetPortName(), true);
            }
            // Without a connection nothing is sent, and a message is shown instead.
            if (!os.GetConectStatus(true, true))
            {
                MessForm.Show(loc.Loc("MsgBox_ConnectAbort"));
                return;
            }
            Run(os);
        }

        /// <summary>
        /// Runs the commands of the ticked presets on the connected module and logs each.
        /// </summary>
        internal void Run(Os18Control os)
        {
            // Runs in list order; a failed command is logged as an error and the remaining
            // commands still run.
            foreach (RegCommClass c in listComms.CheckedItems)
            {
                foreach (string comm in c.Comms)
                {
                    if (RegCommClass.RunCommand(os, comm))
                        main.log.Add(LogMode.Msg, string.Format(loc.Loc("LogM_HwCommOk"), c, comm));
                    else
                        main.log.Add(LogMode.Err, string.Format(loc.Loc("LogE_HwCommErr"), c, comm));
                }
            }
        }
    }
}
