/*
 * Wraps a PropertyGrid in a user control with a context menu to reset the selected property,
 * expand or collapse all items, show or hide the help pane, and enlarge the font. Menu texts are
 * looked up through LocalizeHelp when the control is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Zendelia.Resource;

namespace Zendelia.Register
{
    public class RegPropertyGrid : UserControl, ILocalize
    {
        private IContainer components;
        private ToolStripMenuItem Menu_Reset;
        private ToolStripMenuItem Menu_Open;
        private ToolStripMenuItem Menu_Close;
        private ToolStripMenuItem Menu_ViewHelp;
        private ToolStripMenuItem Menu_LargeFont;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        public ContextMenuStrip contextMenuStrip;
        public PropertyGrid propertyGrid;
        LocalizeHelp localize = new LocalizeHelp("Os18lib");

        public RegPropertyGrid()
        {
            InitializeComponent();
            InitLocalize();
        }

        [Browsable(false)]
        public LocalizeHelp Localize
        { get { return localize; } }

        private void InitLocalize()
        {
            // Reset, ViewHelp and LargeFont use their item names as keys, while Open and Close use
            // their own keys.
            Menu_Reset.Text = localize.Loc( Menu_Reset.Name );
            Menu_Close.Text = localize.Loc( "Menu_grClose" );
            Menu_Open.Text = localize.Loc( "Menu_grOpen" );
            Menu_ViewHelp.Text = localize.Loc( Menu_ViewHelp.Name );
            Menu_LargeFont.Text = localize.Loc( Menu_LargeFont.Name );

        }

        /// <summary>
        /// Setting the object also refreshes the grid so it redraws at once.
        /// </summary>
        public object SelectedObject
        { get { return propertyGrid.SelectedObject; } set { propertyGrid.SelectedObject = value; propertyGrid.Refresh(); } }

        private void tsMenuReset_Click(object sender, EventArgs e)
        {
            propertyGrid.ResetSelectedProperty();
        }

        private void tsMenuOpen_Click(object sender, EventArgs e)
        {
            propertyGrid.ExpandAllGridItems();
        }

        private void tsMenuClose_Click(object sender, EventArgs e)
        {
            propertyGrid.CollapseAllGridItems();
        }

        private void tsMenuViewHelp_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked when Click fires, so the help pane follows
            // the new check state.
            propertyGrid.HelpVisible = Menu_ViewHelp.Checked;
        }

        private void tsMenuLargeFont_Click(object sender, EventArgs e)
        {
            // Adds or removes 2 by the new check state, so 9 becomes 11 and then 9 again; the new
            // Font keeps only the family, so the style falls back to regular.
            float font_size = propertyGrid.Font.Size;
            if (Menu_LargeFont.Checked)
                font_size += 2;
            else
                font_size -= 2;

            propertyGrid.Font = new Font( propertyGrid.Font.FontFamily, font_size );
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Reset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_ViewHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_LargeFont = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.CategoryForeColor = System.Drawing.SystemColors.Highlight;
            this.propertyGrid.CommandsDisabledLinkColor = System.Drawing.Color.Silver;
            this.propertyGrid.ContextMenuStrip = this.contextMenuStrip;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid.HelpForeColor = System.Drawing.SystemColors.Highlight;
            this.propertyGrid.LineColor = System.Drawing.Color.Gainsboro;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(417, 150);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Reset,
            this.toolStripSeparator1,
            this.Menu_Open,
            this.Menu_Close,
            this.toolStripSeparator2,
            this.Menu_ViewHelp,
            this.Menu_LargeFont});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(167, 126);
            // 
            // Menu_Reset
            // 
            this.Menu_Reset.Name = "Menu_Reset";
            this.Menu_Reset.Size = new System.Drawing.Size(166, 22);
            this.Menu_Reset.Text = "Menu_Reset";
            this.Menu_Reset.Click += new System.EventHandler(this.tsMenuReset_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_Open
            // 
            this.Menu_Open.Name = "Menu_Open";
            this.Menu_Open.Size = new System.Drawing.Size(166, 22);
            this.Menu_Open.Text = "Menu_Open";
            this.Menu_Open.Click += new System.EventHandler(this.tsMenuOpen_Click);
            // 
            // Menu_Close
            // 
            this.Menu_Close.Name = "Menu_Close";
            this.Menu_Close.Size = new System.Drawing.Size(166, 22);
            this.Menu_Close.Text = "Menu_Close";
            this.Menu_Close.Click += new System.EventHandler(this.tsMenuClose_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_ViewHelp
            // 
            this.Menu_ViewHelp.Checked = true;
            this.Menu_ViewHelp.CheckOnClick = true;
            this.Menu_ViewHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_ViewHelp.Name = "Menu_ViewHelp";
            this.Menu_ViewHelp.Size = new System.Drawing.Size(166, 22);
            this.Menu_ViewHelp.Text = "Menu_ViewHelp";
            this.Menu_ViewHelp.Click += new System.EventHandler(this.tsMenuViewHelp_Click);
            // 
            // Menu_LargeFont
            // 
            this.Menu_LargeFont.CheckOnClick = true;
            this.Menu_LargeFont.Name = "Menu_LargeFont";
            this.Menu_LargeFont.Size = new System.Drawing.Size(166, 22);
            this.Menu_LargeFont.Text = "Menu_LargeFont";
            this.Menu_LargeFont.Click += new System.EventHandler(this.tsMenuLargeFont_Click);
            // 
            // RegPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGrid);
            this.Name = "RegPropertyGrid";
            this.Size = new System.Drawing.Size(417, 150);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
