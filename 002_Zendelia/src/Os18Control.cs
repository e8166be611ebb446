/*
 * Wraps a SerialPort in a toolbar control that lists the system's ports, opens and closes the
 * chosen port, and shows whether a recognised device answers on it. Outgoing text goes through
 * DataSend, which can add a software parity bit to each 7-bit character. Incoming bytes arrive on
 * the serial thread and are passed to COMM, EV or DBG, one byte at a time. After a port opens, a
 * "V" query is sent, and versionCallBack matches the reply against VerName to set IsConect and
 * raise PortOpen. Optional OShardwares profiles copy their settings into the control's properties
 * when one is selected from the hardware combo.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Zendelia.Control;

namespace Zendelia
{
	/// <summary>
	/// Os18Control: virtuális soros port ZENDELIA eszközökhöz.
	/// </summary>
	public class Os18Control : UserControl, Zendelia.Resource.ILocalize
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripSplitButton tsButton_Port;
		private System.Windows.Forms.ToolStripSeparator tsSeparator1;
		private System.Windows.Forms.ToolStripLabel tsLabel;
		private System.Windows.Forms.ToolStripLabel tsIconSend;
		private System.Windows.Forms.ToolStripLabel tsIconRec;
		private System.Windows.Forms.ToolStripComboBox tsComboBoxPortName;
		private System.Windows.Forms.ToolStripSeparator tsSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsMenu_FwUpdate;
		private System.Windows.Forms.ToolStripMenuItem tsMenu_FindHw;
		private System.Windows.Forms.ToolStripSplitButton tsButton_Reg;
		private System.Windows.Forms.ToolStripMenuItem tsMenu_PutHw;
		private System.Windows.Forms.ToolStripMenuItem tsMenu_GetHw;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator tsSeparator2;
		public System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripSeparator tsSeparator4;
		private System.Windows.Forms.ToolStripComboBox tsComboBoxHardware;

		/// <summary>
		/// Shared with the COMM, EV, DBG and REG helpers. Its DataReceived event runs on a worker
		/// thread, not the UI thread.
		/// </summary>
		public SerialPort serialPort;
		/// <summary>
		/// COMM, EV, DBG and REG each receive this control in their constructors, in InicProperty.
		/// </summary>
		public Command COMM;
		public Event EV;
		public Debug DBG;
		public Regs REG;
		/// <summary>
		/// Set only at the end of Load. Until then, hardware combo selections apply the profile but
		/// do not raise HwInicModify.
		/// </summary>
		public bool EndInic = false;

		/// <summary>
		/// 128 entries indexed by a 7-bit character code; each gives the byte to transmit when
		/// PortParity is on.
		/// </summary>
		private byte[] toParityTBL;
		/// <summary>
		/// 256 entries, one per possible received byte, filled in InicParityTbls.
		/// </summary>
		private byte[] fromParityTBL;

		public Os18Control()
		{
			// The tables are built first so that they exist before anything can call DataSend.
			InicParityTbls();
			// InicProperty and InicLocalizeControl run after this because they touch toolbar items
			// that are created here.
			InitializeComponent();
			serialPort = new SerialPort();
			try { serialPort.ParityReplace = 0; } catch (NotImplementedException) { } // Mono lacks it
			// The handler runs on the serial port's thread. This is why the icon counters are
			// locked and firstInic is volatile.
			serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
			// Must follow the creation of serialPort, because SetPortName calls ClosePort, which
			// reads serialPort.IsOpen.
			InicProperty();
			InicLocalizeControl();
		}

		private void InicProperty()
		{
			COMM = new Command(this);
			EV = new Event(this);
			DBG = new Debug(this);
			REG = new Regs(this);
			// Loads the port list and selects the first port without opening it; because open is
			// false, the combo is re-enabled at the end.
			SetPortName("", false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				serialPort.Dispose(); // closes the port
			}
			base.Dispose(disposing);
		}

		private void Os18Control_Load(object sender, EventArgs e)
		{
			// The hardware combo stays hidden unless OShardwares is set and has at least one
			// entry.
			if (osHardwares != null && osHardwares.Length > 0)
			{
				tsComboBoxHardware.Visible = true;
				tsComboBoxHardware.Items.Clear();
				for (int i = 0; i < osHardwares.Length; i++)
				{
					if (osHardwares[i].Enable)
						tsComboBoxHardware.Items.Add(osHardwares[i]); // shown by its DispName
				}
				// Setting index 0 raises SelectedIndexChanged, which applies that profile through
				// SelectOsHardware. EndInic is still false here, so HwInicModify is not raised on
				// load.
				if (tsComboBoxHardware.Items.Count > 0)
					tsComboBoxHardware.SelectedIndex = 0;
			}
			EndInic = true;
		}

		private void tsComboBoxHardware_Click(object sender, EventArgs e)
		{
		}

		private void tsComboBoxHardware_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectOsHardware closes an open port before copying the profile, so HwInicModify
			// subscribers see the port closed.
			if (tsComboBoxHardware.SelectedIndex >= 0)
			{
				// Disabled entries are not listed, so the chosen entry is looked up in osHardwares.
				SelectOsHardware = Array.IndexOf(osHardwares, tsComboBoxHardware.SelectedItem);
				if (EndInic)
					eventHwInicModify();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds the toolbar from left to right: the hidden hardware combo, the Port split button
		/// (port list, hardware search, firmware update), the hidden Reg split button, and the
		/// status label. The send and receive icons sit on the right and start disabled. The
		/// timer's Interval is not set, so the WinForms default of 100 ms applies. The Reg button's
		/// own click uses the same handler as the register-write menu item.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Os18Control));
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsComboBoxHardware = new System.Windows.Forms.ToolStripComboBox();
			this.tsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsButton_Port = new System.Windows.Forms.ToolStripSplitButton();
			this.tsComboBoxPortName = new System.Windows.Forms.ToolStripComboBox();
			this.tsMenu_FindHw = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenu_FwUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsButton_Reg = new System.Windows.Forms.ToolStripSplitButton();
			this.tsMenu_PutHw = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenu_GetHw = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLabel = new System.Windows.Forms.ToolStripLabel();
			this.tsIconSend = new System.Windows.Forms.ToolStripLabel();
			this.tsIconRec = new System.Windows.Forms.ToolStripLabel();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// toolStrip
			// 
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsComboBoxHardware,
			this.tsSeparator4,
			this.tsButton_Port,
			this.tsSeparator1,
			this.tsButton_Reg,
			this.tsSeparator2,
			this.tsLabel,
			this.tsIconSend,
			this.tsIconRec});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(200, 25);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip";
			// 
			// tsComboBoxHardware
			// 
			this.tsComboBoxHardware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboBoxHardware.Name = "tsComboBoxHardware";
			this.tsComboBoxHardware.Size = new System.Drawing.Size(121, 25);
			this.tsComboBoxHardware.Visible = false;
			this.tsComboBoxHardware.SelectedIndexChanged += new System.EventHandler(this.tsComboBoxHardware_SelectedIndexChanged);
			this.tsComboBoxHardware.Click += new System.EventHandler(this.tsComboBoxHardware_Click);
			// 
			// tsSeparator4
			// 
			this.tsSeparator4.Name = "tsSeparator4";
			this.tsSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsButton_Port
			// 
			this.tsButton_Port.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsComboBoxPortName,
			this.tsMenu_FindHw,
			this.tsSeparator3,
			this.tsMenu_FwUpdate});
			this.tsButton_Port.Image = Zendelia.Properties.Resources.portClose;
			this.tsButton_Port.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsButton_Port.Name = "tsButton_Port";
			this.tsButton_Port.Size = new System.Drawing.Size(61, 22);
			this.tsButton_Port.Text = "Port";
			this.tsButton_Port.ButtonClick += new System.EventHandler(this.tsButton_Port_ButtonClick);
			// 
			// tsComboBoxPortName
			// 
			this.tsComboBoxPortName.AutoToolTip = true;
			this.tsComboBoxPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboBoxPortName.DropDownWidth = 150;
			this.tsComboBoxPortName.Name = "tsComboBoxPortName";
			this.tsComboBoxPortName.Size = new System.Drawing.Size(121, 23);
			this.tsComboBoxPortName.SelectedIndexChanged += new System.EventHandler(this.tsComboBoxPortName_SelectedIndexChanged);
			this.tsComboBoxPortName.DropDown += new System.EventHandler(this.tsComboBoxPortName_DropDown);
			// 
			// tsMenu_FindHw
			// 
			this.tsMenu_FindHw.Name = "tsMenu_FindHw";
			this.tsMenu_FindHw.Size = new System.Drawing.Size(181, 22);
			this.tsMenu_FindHw.Text = "Hardver keresése ...";
			this.tsMenu_FindHw.Click += new System.EventHandler(this.tsMenuFindHw_Click);
			// 
			// tsSeparator3
			// 
			this.tsSeparator3.Name = "tsSeparator3";
			this.tsSeparator3.Size = new System.Drawing.Size(178, 6);
			// 
			// tsMenu_FwUpdate
			// 
			this.tsMenu_FwUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsMenu_FwUpdate.Name = "tsMenu_FwUpdate";
			this.tsMenu_FwUpdate.Size = new System.Drawing.Size(181, 22);
			this.tsMenu_FwUpdate.Text = "Firmware frissítés";
			this.tsMenu_FwUpdate.Click += new System.EventHandler(this.tsMenuFW_Click);
			// 
			// tsSeparator1
			// 
			this.tsSeparator1.Name = "tsSeparator1";
			this.tsSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsButton_Reg
			// 
			this.tsButton_Reg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsButton_Reg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsMenu_PutHw,
			this.tsMenu_GetHw,
			this.toolStripSeparator1});
			this.tsButton_Reg.Image = ((System.Drawing.Image)(resources.GetObject("tsButton_Reg.Image")));
			this.tsButton_Reg.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsButton_Reg.Name = "tsButton_Reg";
			this.tsButton_Reg.Size = new System.Drawing.Size(32, 22);
			this.tsButton_Reg.Text = "Reg";
			this.tsButton_Reg.ToolTipText = "Reg";
			this.tsButton_Reg.Visible = false;
			this.tsButton_Reg.ButtonClick += new System.EventHandler(this.tsMenu_PutHw_Click);
			// 
			// tsMenu_PutHw
			// 
			this.tsMenu_PutHw.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_PutHw.Image")));
			this.tsMenu_PutHw.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMenu_PutHw.Name = "tsMenu_PutHw";
			this.tsMenu_PutHw.Size = new System.Drawing.Size(155, 22);
			this.tsMenu_PutHw.Text = "tsMenu_PutHw";
			this.tsMenu_PutHw.Click += new System.EventHandler(this.tsMenu_PutHw_Click);
			// 
			// tsMenu_GetHw
			// 
			this.tsMenu_GetHw.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_GetHw.Image")));
			this.tsMenu_GetHw.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMenu_GetHw.Name = "tsMenu_GetHw";
			this.tsMenu_GetHw.Size = new System.Drawing.Size(155, 22);
			this.tsMenu_GetHw.Text = "tsMenu_GetHw";
			this.tsMenu_GetHw.Click += new System.EventHandler(this.tsMenu_GetHw_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
			// 
			// tsSeparator2
			// 
			this.tsSeparator2.Name = "tsSeparator2";
			this.tsSeparator2.Size = new System.Drawing.Size(6, 25);
			this.tsSeparator2.Visible = false;
			// 
			// tsLabel
			// 
			this.tsLabel.AutoToolTip = true;
			this.tsLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsLabel.Name = "tsLabel";
			this.tsLabel.Size = new System.Drawing.Size(44, 22);
			this.tsLabel.Text = "tsLabel";
			// 
			// tsIconSend
			// 
			this.tsIconSend.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsIconSend.AutoToolTip = true;
			this.tsIconSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsIconSend.Enabled = false;
			this.tsIconSend.Image = Zendelia.Properties.Resources.arrowDown;
			this.tsIconSend.Name = "tsIconSend";
			this.tsIconSend.Size = new System.Drawing.Size(16, 22);
			this.tsIconSend.Text = "tsIconSend";
			this.tsIconSend.ToolTipText = "Adás";
			// 
			// tsIconRec
			// 
			this.tsIconRec.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsIconRec.AutoToolTip = true;
			this.tsIconRec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsIconRec.Enabled = false;
			this.tsIconRec.Image = Zendelia.Properties.Resources.arrowUp;
			this.tsIconRec.Name = "tsIconRec";
			this.tsIconRec.Size = new System.Drawing.Size(16, 22);
			this.tsIconRec.Text = "tsIconRec";
			this.tsIconRec.ToolTipText = "Vétel";
			// 
			// Os18Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip);
			this.DoubleBuffered = true;
			this.MaximumSize = new System.Drawing.Size(0, 25);
			this.MinimumSize = new System.Drawing.Size(200, 25);
			this.Name = "Os18Control";
			this.Size = new System.Drawing.Size(200, 25);
			this.Load += new System.EventHandler(this.Os18Control_Load);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>regiszterek írásának menü eseménye
		/// true érték rendszerváltoza - menüből 
		/// mogis kívülről 
		/// </summary>
		[System.ComponentModel.Description("Regiszter irás menü aktiválva")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event RegEventHandler RegsWrite;

		/// <summary>regiszterek írásának vége eseménye
		/// </summary>
		[System.ComponentModel.Description("Regiszter irás vége")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event RegEventHandler RegsWriteEnd;

		/// <summary>regiszterek olvasásának menü eseménye
		/// true érték rendszerváltoza - menüből 
		/// mogis kívülről 
		/// </summary>
		[System.ComponentModel.Description("Regiszter olvasás menü aktiválva")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event RegEventHandler RegsRead;

		/// <summary>regiszterek olvasásának vége eseménye
		/// </summary>
		[System.ComponentModel.Description("Regiszter olvasás vége")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event RegEventHandler RegsReadEnd;

		/// <summary>port megnyitásának eseménye
		/// </summary>
		[System.ComponentModel.Description("Port megnyitva")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event PortEventHandler PortOpen;

		/// <summary>port lezárásának eseménye
		/// </summary>
		[System.ComponentModel.Description("Port lezárva")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event PortEventHandler PortClose;

		/// <summary>hardver inicializálás  módositva esemény, ha a portot 
		/// lezárva van  (kezdő oldal változás esetén)
		/// </summary>
		[System.ComponentModel.Description("Hardver Módosítva, lehetőség egyébb módosításokra (port már zárt)")]
		[System.ComponentModel.Category("ZENDELIA")]
		public event EventHandler HwInicModify;

		/// <summary>
		/// Forwards the end of a register write to RegsWriteEnd subscribers, then re-enables the
		/// Port and Reg buttons that tsMenu_PutHw_Click disabled. The buttons are re-enabled even
		/// when there is no subscriber.
		/// </summary>
		internal void eventRegsWriteEnd(object sender, bool isOk)
		{
			if (RegsWriteEnd != null)
				RegsWriteEnd(sender, isOk);
			tsButton_Port.Enabled = true;
			tsButton_Reg.Enabled = true;
		}

		/// <summary>
		/// Same as eventRegsWriteEnd, but for register reads, after tsMenu_GetHw_Click.
		/// </summary>
		internal void eventRegsReadEnd(object sender, bool isOk)
		{
			if (RegsReadEnd != null)
				RegsReadEnd(sender, isOk);
			tsButton_Port.Enabled = true;
			tsButton_Reg.Enabled = true;
		}

		/// <summary>
		/// While true, PortOpen and PortClose are not raised. tsMenuFindHw_Click sets it for the
		/// whole port scan, so that each trial open and close stays silent.
		/// </summary>
		internal bool disOpenCloseEventFlag = false;
		internal void eventPortOpen(bool ok)
		{
			if (!disOpenCloseEventFlag && PortOpen != null)
				PortOpen(this, ok);
		}

		internal void eventPortClose(bool ok)
		{
			if (!disOpenCloseEventFlag && PortClose != null)
				PortClose(this, ok);
		}

		/// <summary>
		/// Raised after a hardware profile change once Load has finished.
		/// </summary>
		internal void eventHwInicModify()
		{
			if (HwInicModify != null)
				HwInicModify(this, new EventArgs());
		}

		public bool passiveMode = false;
		/// <summary>
		/// Passzív mod bekapcsolása.
		/// Csak RegAdr, RegAdrInc, RegData propiti használhatók az I/0 with Auto Report szabvány szerint
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool PassiveMode
		{
			get { return passiveMode; }
			set { passiveMode = value; }
		}
        #region eszköz
        string baseKey = "Software\\OS18Control\\Port";
        string subKeyPortName = "PortName";

        /// <summary>
        /// Regisztri báziskulcs port állapot mentésekhez
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(string), "Software\\OS18Control\\Port")]
        [System.ComponentModel.Description("Regisztri báziskulcs port állapot mentésekhez")]
        [System.ComponentModel.Category("ZENDELIA")]
        public string RegistryBaseKey
        {
            get { return baseKey; }
            set { baseKey = value; }
        }

        /// <summary>
        /// Regisztri alkulcs portnév mentéshez
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(string), "PortName")]
        [System.ComponentModel.Description("Regisztri alkulcs portnév mentéshez")]
        [System.ComponentModel.Category("ZENDELIA")]
        public string RegistrySubKey
        {
            get { return subKeyPortName; }
            set { subKeyPortName = value; }
        }

        System.ComponentModel.ISynchronizeInvoke syncObject = null;
        /// <summary>
        /// Szálszinkron a megadott objektummal. null esetén nincs szinkronizáció
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.ComponentModel.ISynchronizeInvoke), null)]
        [System.ComponentModel.Description("Szálszinkron a megadott objektummal. null esetén nincs szinkronizáció")]
        [System.ComponentModel.Category("ZENDELIA")]
        public System.ComponentModel.ISynchronizeInvoke SyncObject
        {
            get { return syncObject; }
            set { syncObject = value; }
        }
        #endregion

        #region hardver


        /// <summary>
        /// -1 means no profile is chosen; SetSelectedHardware then changes nothing.
        /// </summary>
        private int selectOsHardware = -1;
        /// <summary>
        /// Goes through the property setters, not the fields, so their side effects apply: COMM
        /// header characters, the firmware menu's visibility, and the static trace-timer flag.
        /// EnableOldCommand is set before both header properties, and each header setter rereads
        /// the flag, so the final headers match the profile.
        /// </summary>
        private void SetSelectedHardware()
        {
            int ind = selectOsHardware;
            if (ind >= 0)
            {
                EnableDebugHandler = osHardwares[ind].EnableDebugHandler;
                EnableEventHandler = osHardwares[ind].EnableEventHandler;
                EnableFirmwareHandler = osHardwares[ind].EnableFirmwareHandler;
                EnableOldCommand = osHardwares[ind].EnableOldCommand;
                FwFileName = osHardwares[ind].FwFileName;
                FwVerFileName = osHardwares[ind].FwVerFileName;
                OldRecHeaderChar = osHardwares[ind].OldRecHeaderChar;
                OldSendHeaderChar = osHardwares[ind].OldSendHeaderChar;
                PortParity = osHardwares[ind].PortParity;
                PortSpeed = osHardwares[ind].PortSpeed;
                PrecTraceTimer = osHardwares[ind].PrecTraceTimer;
                VerName = osHardwares[ind].VerName;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int SelectOsHardware
        {
            get { return selectOsHardware; }
            set
            {
                // A null array or an index outside 0..Length-1 is ignored, and the old selection
                // stays. A valid index closes an open port first, because speed and parity come
                // from the profile; the port is not reopened here.
                bool openState = IsOpen;
                if(osHardwares != null && value >= 0 && value < osHardwares.Length)
                {
                    if(openState) ClosePort();
                    selectOsHardware = value;
                    SetSelectedHardware();
                }
            }
        }

        OShardware[] osHardwares;

        /// <summary>
        /// Több hardver megadása. null esetén nincs több hw megjelenítés
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(OShardware[]), null)]
        [System.ComponentModel.Description("Több hardver megadása. null esetén nincs több hw megjelenítés")]
        [System.ComponentModel.Category("ZENDELIA")]
        public OShardware[] OShardwares
        {
            get { return osHardwares; }
            set { osHardwares = value; }
        }
        #endregion

        #region Beállitások
        /// <summary>régi parancs
        /// </summary>
        bool enableOldCommand = false;
        [System.ComponentModel.Description("Régi parancskészlet (RENTELIO, DRC2, DRR)")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("ZENDELIA")]
		public bool EnableOldCommand
		{
			get { return enableOldCommand; }
			// Both headers follow this flag, as OldRecHeaderChar and OldSendHeaderChar set them.
			set 
			{
				enableOldCommand = value;
				// Flag off gives receive '$' and send '#'. Flag on gives the stored old
				// characters, which default to ':' and '#'. COMM must exist, which the constructor
				// ensures before any caller can reach this setter.
				if (enableOldCommand)
					COMM.RecHeaderChar = oldRecHeaderChar;
				else 
					COMM.RecHeaderChar = '$';
				COMM.SendHeaderChar = enableOldCommand ? oldSendHeaderChar : '#';
			}
		}

        /// <summary>Rec header karakter régi parancsnál.
        /// </summary>
        char oldRecHeaderChar = ':';
        [System.ComponentModel.Description("Rec header karakter csak régi parancskészlet esetén(RENTELIO, DRC2, DRR)")]
		[System.ComponentModel.DefaultValue(':')]
		[System.ComponentModel.Category("ZENDELIA")]
		public char OldRecHeaderChar
		{
			get { return oldRecHeaderChar; }
			// The value is always stored but reaches COMM only while EnableOldCommand is on;
			// otherwise '$' is written back.
			set { oldRecHeaderChar = value;
				if (enableOldCommand)
					COMM.RecHeaderChar = oldRecHeaderChar;
				else
					COMM.RecHeaderChar = '$';
			}
		}

        /// <summary>Send header karakter régi parancsnál.
        /// </summary>
        char oldSendHeaderChar = '#';
        [System.ComponentModel.Description("Send header karakter csak régi parancskészlet esetén(RENTELIO, DRC2, DRR)")]
		[System.ComponentModel.DefaultValue('#')]
		[System.ComponentModel.Category("ZENDELIA")]
        public char OldSendHeaderChar
        {
			get { return oldSendHeaderChar; }
			// Stored always; applied to COMM only in old-command mode, otherwise '#' is written
			// back.
			set { oldSendHeaderChar = value;
				if (enableOldCommand)
					COMM.SendHeaderChar = oldSendHeaderChar;
				else
					COMM.SendHeaderChar = '#';
			}
		}

		/// <summary>Esemény feldolgozás 
		/// </summary>
		bool enableEvenetHandler = false;
		[System.ComponentModel.Description("Eszköz események feldolgozása.")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("ZENDELIA")]
		public bool EnableEventHandler
		{
			// Gates both EV's 100 ms ticks and whether EV may claim a new incoming message in
			// serialPort_DataReceived.
			get { return enableEvenetHandler; }
			set { enableEvenetHandler = value; }
		}

		/// <summary>Debug Esemény feldolgozás 
		/// </summary>
		bool enableDebugHandler = false;
		[System.ComponentModel.Description("Eszköz debug események feldolgozása.")]
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("ZENDELIA")]
		public bool EnableDebugHandler
		{
			// Gates DBG's ticks and its chance to claim incoming bytes. DBG is handed the raw
			// byte, with bit 7 kept.
			get { return enableDebugHandler; }
			set { enableDebugHandler = value; }
		}

		/// <summary>Debug trace timer 32 us, illetve 2 ms 
		/// </summary>
		[System.ComponentModel.Description("Trace timer felbontása 32us / 2.000ms")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("ZENDELIA")]
		public bool PrecTraceTimer
		{
			// Reads and writes a static field of DebugTrace.TraceRecord, so the setting is shared
			// by every instance in the process.
			get { return DebugTrace.TraceRecord.precTime; }
			set { DebugTrace.TraceRecord.precTime = value; }
		}

		/// <summary>Firmware letöltés engedélyezése 
		/// </summary>
		bool enableFirmwareHandler = true;
		[System.ComponentModel.Description("Eszköz firmware letöltés engedélyzése")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Category("ZENDELIA")]
		public bool EnableFirmwareHandler
		{
			get { return enableFirmwareHandler; }
			set { 
				// Only hides or shows the menu item; FwUpdate() still opens the firmware form
				// whatever this flag is.
				enableFirmwareHandler = value;
				tsMenu_FwUpdate.Visible = enableFirmwareHandler;
			}
		}


        /// <summary>verzió  név a beazonosításhoz 
        /// </summary>
        string verName = "";
        [System.ComponentModel.Description("Eszköz verziónév (hardverkeresésnél használt).")]
		[System.ComponentModel.Category("ZENDELIA")]
		public string VerName
		{
			// Used as a regular-expression pattern in versionCallBack, not as a literal, so any
			// regex metacharacters in it take effect.
			get { return verName; }
			set { verName = value; }
		}

		/// <summary>Port 
		/// </summary>
		int portSpeed = 9600;
		[System.ComponentModel.Description("Adatsebesség.")]
		[System.ComponentModel.Category("ZENDELIA")]
		[System.ComponentModel.DefaultValue(9600)]
		public int PortSpeed
		{
			get { return portSpeed; }
			// Read only when a port is opened and when the firmware form is created; changing it
			// does not affect a port that is already open.
			set { portSpeed = value; }
		}

        /// <summary>
        /// paritás
        /// </summary>
        bool portParity = true;
        [System.ComponentModel.Description("Paritás (FW frisítés alatt nincs)")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("ZENDELIA")]
        public bool PortParity
        {
            // The UART itself always runs with Parity.None and 8 data bits; the parity bit is
            // added in software by DataSend. Received bytes are only masked to 7 bits.
            get { return portParity; }
            set { portParity = value; }
        }

        
		/// <summary>Firmware verzió leíró fáj 
		/// </summary>
		string fwVerFileName = "";
		[System.ComponentModel.Description("FW verzióleíró txt vagy rtf fájlnév.")]
		[System.ComponentModel.Category("ZENDELIA")]
		public string FwVerFileName
		{
			get { return fwVerFileName; }
			set { fwVerFileName = value; }
		}

		/// <summary>Firmware hdl fájlnév 
		/// </summary>
		string fwFileName = "";
		[System.ComponentModel.Description("FW hdl fájlnév.")]
		[System.ComponentModel.Category("ZENDELIA")]
		public string FwFileName
		{
			get { return fwFileName; }
			set { fwFileName = value; }
		}


		/// <summary>
		/// True from a successful OpenPort until ClosePort. It does not mean a device has answered;
		/// that is isConect.
		/// </summary>
		bool isOpen = false;//port állapot lásd IsOpen
		[System.ComponentModel.Browsable(false)]
		public bool IsOpen
		{
			get { return isOpen; }
		}

		/// <summary>
		/// Set by versionCallBack when a "V" reply matches VerName, and cleared on a mismatch, a
		/// failed query, or ClosePort.
		/// </summary>
		bool isConect = false;//kapcsolat állapot lásd IsConect
		[System.ComponentModel.Browsable(false)]
		public bool IsConect
		{
			get { return isConect; }
		}


        /// <summary>
        /// Rebuilt from each matching version reply; set to null after a mismatch or a failed
        /// query.
        /// </summary>
        VersionInfo verInfo = null;//Eszköz verzió információk
        [System.ComponentModel.Browsable(false)]
        public VersionInfo VerInfo
        {
            get { return verInfo; }
        }

		/// <summary>
		/// COMM always receives the tick count; EV and DBG receive it only when their handlers are
		/// enabled.
		/// </summary>
		private void updateTimer100(int t){
			COMM.Tick100m(t);
			if(enableEvenetHandler) EV.Tick100m(t);
			if(enableDebugHandler) DBG.Tick100m(t);
		}

		/// <summary>
		/// Counts timer ticks since the last byte a handler accepted. It is capped at 600, which is
		/// 60 s at the default 100 ms interval, and reset to 0 by clrTimer100m.
		/// </summary>
		int timer100m = 0;
		private void timer_Tick(object sender, EventArgs e)
		{
			if(timer100m < 600) timer100m++; //0,1 másodperccel vissza nem ugrik
			updateTimer100(timer100m);
			// Each tick also counts down both activity icons.
			sendIconOff(true);
			recIconOff(true);
		}

		private void clrTimer100m(){
			timer100m = 0;
			updateTimer100(0);
		}

		/// <summary>
		/// Ticks left before the receive icon goes dark; armed by recIconOn from the serial thread,
		/// decremented on the UI thread, hence the lock.
		/// </summary>
		int recIconTimer = 0;
		private void recIconOn(){
			lock(this){
				recIconTimer = 5;//500 ms
			}
		}

		private void recIconOff(bool tick){
			lock(this){
				// Example: traffic sets 5. The next tick gives 4 and lights the icon; the fifth
				// tick gives 0 and turns it off, so the icon lights on the first tick after the
				// traffic. Passing false clears the counter and the icon at once.
				if(tick){
					if(recIconTimer > 0){
						recIconTimer--;
						if(recIconTimer == 0)
							tsIconRec.Enabled = false;
						else if(tsIconRec.Enabled == false)
							tsIconRec.Enabled = true; 
					}
				}
				else{
					recIconTimer = 0;
					tsIconRec.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Same countdown as recIconTimer, for the send icon, armed by DataSend.
		/// </summary>
		int sendIconTimer = 0;
		private void sendIconOn(){
			lock(this){
				sendIconTimer = 5;//500 ms
			}
		}

		private void sendIconOff(bool tick){
			lock(this){
				if(tick){
					if(sendIconTimer > 0){
						sendIconTimer--;
						if(sendIconTimer == 0)
							tsIconSend.Enabled = false;
						else if(tsIconSend.Enabled == false)
							tsIconSend.Enabled = true; 
					}
				}
				else{
					sendIconTimer = 0;
					tsIconSend.Enabled = false;
				}
			}
		}

		/// <summary>
		/// With PortParity on, each character is mapped through toParityTBL to one byte. A
		/// character code of 128 or more indexes past the table and throws, which the catch turns
		/// into ClosePort. With parity off, the string is written using the port's Encoding. Any
		/// write failure closes the port, and the send icon is still armed afterwards.
		/// </summary>
		internal void DataSend(string data)
		{
			try
			{
				if(portParity){
					byte[] barr = new byte[data.Length];
					for(int i=0;i<data.Length;i++)
						barr[i] = toParityTBL[data[i]];
					serialPort.Write(barr,0, barr.Length);
				}
				else
					serialPort.Write(data);
			}
			catch(Exception)
			{
				ClosePort();
			}
			sendIconOn();
		}

		/// <summary>
		/// Records which handler owns the message currently being received; NONE means the next
		/// byte is offered to all of them.
		/// </summary>
		internal enum DataRecProc{
			NONE,COMM,EVENT,DEBUG
		}
		internal DataRecProc dataRecProc = DataRecProc.NONE;
		private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Any exception ends this event's loop and is swallowed; bytes not yet read wait for
			// the next DataReceived.
			try
			{
				// After each open, the first event only discards buffered input. This is why
				// OpenPort sends a throwaway "V" before the real query.
				if(firstInic > 0)
				{
					serialPort.DiscardInBuffer();
					firstInic = 0;
					return;
				}
				while(serialPort.BytesToRead > 0)
				{
					int ch, ch2;
					// ch2 keeps the raw byte for DBG; ch drops bit 7 when PortParity is on, so for
					// example 0xC3 becomes 0x43 for COMM and EV.
					ch = ch2 = serialPort.ReadByte();
					if(portParity)
						ch &= 0x7f;
					bool isProc = true;
					recIconOn();
					// The current owner sees the byte first. True keeps ownership and skips to the
					// label; false releases ownership, and the same byte is then offered afresh
					// below.
					switch(dataRecProc)
					{
						case DataRecProc.COMM:
							if(!COMM.StatReadChar(ch))
							{
								dataRecProc = DataRecProc.NONE;
							}
							else
								goto DataRecOk_lbl;
							break;
						case DataRecProc.EVENT:
							if(!EV.StatReadChar(ch))
							{
								dataRecProc = DataRecProc.NONE;
							}
							else
								goto DataRecOk_lbl;
							break;
						case DataRecProc.DEBUG:
							if(!DBG.StatReadChar(ch2))
							{
								dataRecProc = DataRecProc.NONE;
							}
							else
								goto DataRecOk_lbl;
							break;
					}

					// COMM is always tried first; EV and DBG are tried only when enabled. A byte
					// that every handler refuses is dropped.
					if(COMM.StatReadChar(ch)){
						dataRecProc = DataRecProc.COMM;
					}
					else if(enableEvenetHandler && EV.StatReadChar(ch)){
						dataRecProc = DataRecProc.EVENT;
					}
					else if(enableDebugHandler && DBG.StatReadChar(ch2)){
						dataRecProc = DataRecProc.DEBUG;
					}
					else{
						isProc = false;
					}
					// Any accepted byte resets the tick count that is passed to the handlers to 0.
					DataRecOk_lbl:
					if(isProc)
						clrTimer100m();
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Example: 'C' is 0x43, which has three 1-bits. The count is odd, so bit 7 is set and 0xC3
        /// is sent, giving an even number of 1-bits in total.
        /// </summary>
        private void InicParityTbls()
        {
            toParityTBL = new byte[128];
            for(int c = 0; c < 128; c++)
            {
                byte b = (byte)c;
                int sum = 0;
                for(int i = 0; i < 7; i++)
                {
                    if((b & 1) > 0) sum++;
                    b >>= 1;
                }
                b = (byte)c;
                if((sum & 1) > 0) b |= 0x80;
                toParityTBL[c] = b;
            }
            // Bit 7 of each entry is the parity of all 8 bits of the received byte, and the low 7
            // bits are kept. So 0xC3, with four 1-bits, maps to 0x43 with bit 7 clear, while 0x43
            // maps to 0xC3.
            fromParityTBL = new byte[256];
            for(int c = 0; c < 256; c++)
            {
                byte b = (byte)c;
                int sum = 0;
                for(int i = 0; i < 8; i++)
                {
                    if((b & 1) > 0) sum++;
                    b >>= 1;
                }
                b = (byte)c;
                b &= 0x7f;
                if((sum & 1) > 0) b |= 0x80;
                fromParityTBL[c] = b;
            }
        }

		private void prediscardbuffer(Result result){
		}
		
		/// <summary>
		/// 1 means the next DataReceived must discard its input. It is written on the UI thread and
		/// read on the serial thread.
		/// </summary>
		volatile int firstInic = 1;
		string portName = "";
		/// <summary>
		/// If the port is already open, it only sets isOpen and raises PortOpen(true), skipping the
		/// setup and the version query. Stop bits and handshake keep whatever values serialPort
		/// already holds.
		/// </summary>
		private bool OpenPort(bool errDialog)
		{
			if(serialPort.IsOpen)
			{
				isOpen = true;
				eventPortOpen(true);
				return true;
			}

			try
			{
				serialPort.PortName = portName;
				serialPort.BaudRate = portSpeed;
				serialPort.Parity = System.IO.Ports.Parity.None;
				serialPort.DataBits = 8;
				serialPort.Open();
			}
			catch(Exception e)
			{
				// On failure both flags are cleared, PortOpen(false) is raised, and the error
				// dialog appears only when errDialog is true.
				if(errDialog)
				 Zendelia.Control.MessForm.Show(e.Message, e.Source);
				isOpen = false;
				isConect = false;
				eventPortOpen(false);
				return false;
			}

			clrTimer100m();
			timer.Enabled = true;
			tsComboBoxPortName.Enabled = false;
			tsMenu_FindHw.Enabled = false;
			tsButton_Port.Image = Zendelia.Properties.Resources.portOpen;
			dataRecProc = DataRecProc.NONE;
			firstInic = 1;
			// Returns true before any reply arrives; isConect and the PortOpen(true) for a device
			// come later from versionCallBack. The first "V" has no callback because its reply may
			// be discarded through firstInic.
			COMM.SendAsync("V", null, null); //tisztitásra
			COMM.SendAsync("V", new CallBackReturn(versionCallBack), null);
			isOpen = true;
			return true;
		}

		public void ClosePort()
		{
			// Errors from Close are ignored. The rest always runs, so PortClose(true) is raised
			// even if the port was already closed, unless disOpenCloseEventFlag is set.
			if(serialPort.IsOpen)
			{
				try{
					serialPort.Close();
				}catch{}
			}
			dataRecProc = DataRecProc.NONE;
			tsComboBoxPortName.Enabled = true;
			tsMenu_FindHw.Enabled = true;
			tsButton_Reg.Enabled = false;
			tsButton_Port.Image = Zendelia.Properties.Resources.portClose;
			// sortPortName reads the portName field, so the combo text passed here does not change
			// the result.
			tsLabel.Text = sortPortName(tsComboBoxPortName.Text);
			isOpen = false;
			isConect = false;
			eventPortClose(true);
		}


		/// <summary>
		/// Has three outcomes: a reply that matches, a reply that does not match, or a failed
		/// query. findHwStat becomes 1 or -1, which ends the wait loops. PortOpen is raised only
		/// when isConect changes: true on the first match, false when a connection is lost.
		/// </summary>
		private void versionCallBack(Result result)
		{
			if(result.Stat == ResultStat.OK){
				if(System.Text.RegularExpressions.Regex.IsMatch(result.mess, verName))
				{
					tsLabel.Text = sortPortName(portName) + ": " + result.mess;
					findHwStat = 1;
					verInfo = new VersionInfo(result.mess);
					if(isConect == false)
					{
						isConect = true;
						eventPortOpen(true);
						tsButton_Reg.Enabled = true;
					}
				}
				else
				{
					tsLabel.Text = sortPortName(portName) + ": "+localize.Loc("Msg_HwUnknown");
                    findHwStat = -1;
                    verInfo = null;
                    if(isConect)
					{
                        isConect = false;
                        eventPortOpen(false);
					}
				}
			}
			else{
				tsLabel.Text = sortPortName(portName) + ": "+localize.Loc("Msg_HwNone");
				findHwStat = -1;
                verInfo = null;
                if(isConect)
				{
                    isConect = false;
                    eventPortOpen(false);
				}
			}
		}

		/// <summary>
		/// 0 means a query is pending, 1 means a matching device answered, and -1 means no match or
		/// no answer. Only versionCallBack sets it away from 0.
		/// </summary>
		int findHwStat = 0;
		public bool GetConectStatus(bool closePort)
		{
			return GetConectStatus(closePort, false);
		}

		/// <summary>
		/// Queries the device again and waits for the answer. It returns false without querying
		/// when the port is closed, or when no device has answered yet unless firstConect is true.
		/// The wait pumps the message queue with DoEvents, so other UI handlers can run before this
		/// returns.
		/// </summary>
		public bool GetConectStatus(bool closePort, bool firstConect)
		{
			if(isOpen == false)
				return false;
			if(isConect == false && firstConect == false)
			{
				if(closePort)
					ClosePort();
				return false;
			}
			findHwStat = 0;
			COMM.SendAsync("V", new CallBackReturn(versionCallBack), null);
			while(findHwStat == 0)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
			if(isConect == false)
			{
				if(closePort)
					ClosePort();
			}
			return isConect;
		}

		private bool loadPort()
		{
			// Refreshes the list with the system's current port names; with none found, a
			// localized message is written into the combo text and false is returned.
			string[] stringarr = System.IO.Ports.SerialPort.GetPortNames();
			tsComboBoxPortName.Items.Clear();
			tsComboBoxPortName.Items.AddRange(stringarr);
			if(tsComboBoxPortName.Items.Count > 0)
			{
				return true;
			}
			else
			{
				tsComboBoxPortName.Text = localize.Loc("Msg_PortNotFound");
				return false;
			}
		}

		public void SetPortName(string name, bool open)
		{
			ClosePort();
			// With open true, the combo is enabled before the selection below, so
			// SelectedIndexChanged opens the port. With open false it is disabled, so selecting
			// only records the name, and the combo is re-enabled at the end.
			tsComboBoxPortName.Enabled = open;
			if(loadPort())
			{
				if(name.Length > 0)
				{
					// FindString matches the first item that starts with the text, ignoring case,
					// so "COM1" would select "COM10" if that item came first. When nothing
					// matches, no index is set here.
					int i = tsComboBoxPortName.FindString(name);
					if(i >= 0)
						tsComboBoxPortName.SelectedIndex = i;
				}
				else
					tsComboBoxPortName.SelectedIndex = 0;

				tsButton_Port.Enabled = true;
			}
			else
			{
				// With no ports listed, the name is cleared and the Port button disabled, so the
				// port cannot be toggled.
				portName = "";
				tsButton_Port.Enabled = false;
			}
			tsLabel.Text = sortPortName(tsComboBoxPortName.Text);
			if(open == false)
			{
				tsComboBoxPortName.Enabled = true;
			}
		}

		/// <summary>
		/// The name last picked in the port combo, or "" when no ports were found.
		/// </summary>
		public string GetPortName()
		{
			return portName;
		}

		public void FwUpdate()
		{
			tsMenuFW_Click(null, null);
		}

		#region Események

		private void tsComboBoxPortName_DropDown(object sender, EventArgs e)
		{
			loadPort();
		}

		private void tsComboBoxPortName_SelectedIndexChanged(object sender, EventArgs e)
		{
			portName = (string)tsComboBoxPortName.SelectedItem;
			tsLabel.Text = sortPortName(portName);
			// When the combo is disabled (port open, or SetPortName with open false), a selection
			// only records the name and updates the label.
			if(tsComboBoxPortName.Enabled == true)
			{
				OpenPort(!disOpenCloseEventFlag); // no dialog during the hardware search
				tsButton_Port.HideDropDown();
			}
		}

		private void tsButton_Port_ButtonClick(object sender, EventArgs e)
		{
			if(IsOpen)
			{
				ClosePort();
			}
			else
			{
				OpenPort(true);
			}
		}

		private void tsMenuFindHw_Click(object sender, EventArgs e)
		{
			// Declared outside the loop so the check after it can tell whether the loop ran to the
			// end; with an empty list it is 0 and equals Count.
			int i;
			ClosePort();
			// Set after ClosePort so that the close above still raises PortClose, while trial
			// opens and closes during the scan stay silent.
			disOpenCloseEventFlag = true;
			for(i = 0;i < tsComboBoxPortName.Items.Count; i++)
			{
				// ClosePort has re-enabled the combo box, so changing the selection already opens
				// the port through SelectedIndexChanged, without the error dialog while searching.
				// OpenPort below then finds it open and returns true.
				tsComboBoxPortName.SelectedIndex = i;
				tsLabel.Text = localize.Loc("Msg_HwSearch");
				findHwStat = 0;
				if(OpenPort(false))
				{
					// Waits on the version query that this OpenPort started, pumping UI messages
					// until versionCallBack sets findHwStat.
					while(findHwStat == 0)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(1);
					}
					if(findHwStat > 0)
					{
						// Cleared before raising, so only the port where a device was found
						// reports PortOpen(true).
						disOpenCloseEventFlag = false;
						eventPortOpen(true);
						break;
					}
					else
					{
						ClosePort();
					}
				}
			}
			if(i == tsComboBoxPortName.Items.Count)
			{
				tsLabel.Text = localize.Loc("Msg_HwNotFound");
			}
			disOpenCloseEventFlag = false;
		}

		private void tsMenuFW_Click(object sender, EventArgs e)
		{
			// The port is closed so the firmware form can use it with the same name and speed, and
			// it is reopened afterwards only if it was open before.
			bool openState = isOpen;
			if(isOpen)
				ClosePort();
			using(FW.Form_FwUpdate form = new FW.Form_FwUpdate(portName, portSpeed, fwFileName, fwVerFileName))
			{
				form.ShowDialog();
			}
			if(openState)
				OpenPort(true);
		}

		private void tsMenu_PutHw_Click(object sender, EventArgs e)
		{
			// The Port and Reg buttons stay disabled until eventRegsWriteEnd runs. With no
			// RegsWrite subscriber the click does nothing. The Reg split button's own click also
			// lands here.
			if(RegsWrite != null){
				tsButton_Reg.Enabled = false;
				tsButton_Port.Enabled = false;
				RegsWrite(sender, true);
			}
		}

		private void tsMenu_GetHw_Click(object sender, EventArgs e)
		{
			// As PutHw: without a RegsRead subscriber, nothing is disabled. Only
			// eventRegsReadEnd enables them again.
			if(RegsRead != null){
				tsButton_Reg.Enabled = false;
				tsButton_Port.Enabled = false;
				RegsRead(sender, true);
			}
		}
		#endregion

		/// <summary>
		/// Uses the portName field. Names of 8 or more characters are cut before the first ':', so
		/// "COM12: USB" becomes "COM12"; a name without ':' stays whole.
		/// </summary>
		private string sortPortName(string portname)
		{
			string s = "";
			if(this.portName != null)
			{
				if(this.portName.Length < 8)
					s = this.portName;
				else
					s = this.portName.Split(':')[0];
			}
			// The tooltip always carries the full name, so a shortened label still shows the whole
			// name on hover.
			tsLabel.ToolTipText = this.portName;
			return s;
		}
        #endregion
        #region nyelv
        /// <summary>
        /// Text for the keys passed to Loc comes from the resource set named "Os18lib".
        /// </summary>
        Zendelia.Resource.LocalizeHelp localize = new Zendelia.Resource.LocalizeHelp("Os18lib");

        [System.ComponentModel.Browsable(false)]
        public Zendelia.Resource.LocalizeHelp Localize
        {
            get { return localize; }
        }

        /// <summary>
        /// Runs once from the constructor. Other messages, such as the search and not-found texts,
        /// are looked up each time they are shown.
        /// </summary>
        private void InicLocalizeControl()
        {
            tsMenu_FindHw.Text = localize.Loc("Menu_FindHw");
            tsMenu_FwUpdate.Text = localize.Loc("Menu_FwUpdate");
            tsButton_Port.ToolTipText = localize.Loc("ToolTip_OpenClose");
            tsIconRec.ToolTipText = localize.Loc("ToolTip_IconRec");
            tsIconSend.ToolTipText = localize.Loc("ToolTip_IconSend");
        } 
        #endregion
    }
}
