/*
 * Implements a COM-visible WinForms window that finds laser measuring devices through
 * mxLaserDevice.DeviceInterface, connects them, logs their data and messages, sends commands to
 * them and edits the settings held by mxLaserSettings. Construction loads the settings into the
 * controls. Init creates the device interface lazily on the first search and subscribes the
 * handlers, which marshal each device callback onto the UI thread with Invoke before they touch
 * controls. Values flow from OnData into the protocol list and out to COM clients through
 * LaserValueReceived or, for devices flagged Is3DDisto, through CoordinateMeasured. SaveSettings
 * writes the control state back to the configuration, Abort detaches and stops the interface, and
 * DoClose decides whether closing ends the form or only hides it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

namespace mxLaserForm {
    /// <summary>
    /// Formular zur Suche, Verbindung und Steuerung von
    /// Laser-Geräten. Der Zugriff auf die Geräte erfolgt
    /// über die Klasse DeviceInterface.
    ///
    /// Die Eigenschaft DoClose muss auf true gesetzt sein,
    /// wenn das Formular geschlossen werden soll. Andernfalls
    /// wird es beim Schließen nur ausgeblendet, etwa bei der
    /// Verwendung im Magic xpa.
    ///
    /// Die Eigenschaft Active wird genutzt, um zu erkennen,
    /// ob das Formular aktiv ist.
    ///
    /// Empfangene Messwerte werden über die Events
    /// LaserValueReceived und CoordinateMeasured gemeldet.
    /// </summary>
	[ComVisible(true)]
    [GuidAttribute("3D4242D7-C9F2-43b2-A895-B14D63BF338C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(CallBackEventInterface))]
	public partial class LaserDevicesForm : Form {

        private const int WM_SETFOCUS = 7;
        /// <summary>
        /// WM_ACTIVATEAPP (0x1C) is the message WndProc handles; its wParam is nonzero when the
        /// application gains activation and zero when it loses it.
        /// </summary>
        private const int WM_ACTIVATEAPP = 28;
        /// <summary>
        /// Command ids accepted by CallLaserCommand: 1 and 2 build an absolute or relative POSIT
        /// command from two integers, and 3 requests a coordinate measurement.
        /// </summary>
        private const int DISTOCMD_MOVE_ABSOLUTE = 1;
        private const int DISTOCMD_MOVE_RELATIVE = 2;
        private const int DISTOCMD_MEASURE = 3;

        /// <summary>
        /// Both string tables are filled from resourcesFileName in LoadSettingsXML, so a COM host
        /// that wants another file sets it through init, which then repeats the whole
        /// initialisation.
        /// </summary>
        private StringResources resources = new StringResources();
        private mxLaserDevice.StringResources resourcesDevice = new mxLaserDevice.StringResources();

        /// <summary>
        /// Name of the optional XML layout file, resolved against Application.StartupPath; it can
        /// be changed through SettingsXMLFilename before LoadSettingsXML runs.
        /// </summary>
        private string settingsXMLFilename = "mxLaserSettings.xml";
        private string resourcesFileName = "";
        /// <summary>
        /// Path of the external control application; LoadSettings fills it from
        /// disto_3d_control_path and falls back to a fixed path under the Program Files folder when
        /// that value is empty.
        /// </summary>
        private string disto3DControlPath = "";

        /// <summary>
        /// Die Einstellungen des Programms.
        /// </summary>
        private mxLaserSettings.BaseSection baseSection;

        /// <summary>
        /// Die Einstellungen der verfügbaren Geräte.
        /// </summary>
        private mxLaserSettings.DeviceSection deviceSection;

        /// <summary>
        /// Die Einstellungen des Sendekey-Kommunikationskanals.
        /// </summary>
        private mxLaserSettings.SendKeySection sendkeySection;

        /// <summary>
        /// Die Einstellungen des Protokoll-Kommunikationskanals.
        /// </summary>
        private mxLaserSettings.ProtocolSection protocolSection;

        #region Events

        /// <summary>
        /// Implementierung des Events LaserConnectionChanged.
        /// </summary>
		private OnConnectionChangedHandler LaserConnectionChangedEvent;

        /// <summary>
        /// Event-Handler für die COM-Schnittstelle.
        /// Es wird an die Verknüpfung weitergeleitet.
        /// </summary>
		public event OnConnectionChangedHandler LaserConnectionChanged {
			// Explicit accessors keep the handlers in a private delegate field, so the form can
			// test that field for null and invoke it directly, as Property does when a connection
			// state changes.
			add { LaserConnectionChangedEvent += value; }
			remove { LaserConnectionChangedEvent -= value; }
		}

        /// <summary>
        /// Implementierung des Events LaserValueReceived.
        ///
        /// Der Event wird bei empfangenen Messwerten aufgerufen,
        /// nicht aber bei Koordinaten vom 3D-Disto.
        /// </summary>
		private OnValueReceivedHandler LaserValueReceivedEvent;
        
        /// <summary>
        /// Event-Handler für die COM-Schnittstelle.
        /// Es wird an die Verknüpfung weitergeleitet.
        /// </summary>
		public event OnValueReceivedHandler LaserValueReceived {
			// Raised from OnData with the parsed value for every data id below 81.
			add { LaserValueReceivedEvent += value; }
			remove { LaserValueReceivedEvent -= value; }
		}

        /// <summary>
        /// Implementierung des Events LaserKeyPressed.
        /// </summary>
		private OnKeyPressedHandler LaserKeyPressedEvent;

        /// <summary>
        /// Event-Handler für die COM-Schnittstelle.
        /// Es wird an die Verknüpfung weitergeleitet.
        /// </summary>
        public event OnKeyPressedHandler LaserKeyPressed
        {
            // Raised from OnKeyPressed with the key code and the port name of the reporting
            // device.
            add { LaserKeyPressedEvent += value; }
            remove { LaserKeyPressedEvent -= value; }
        }

        /// <summary>
        /// Implementierung des Events CoordinateMeasured.
        ///
        /// Der Event wird aufgerufen, sobald eine vollständige
        /// Koordinate gemessen wurde.
        /// </summary>
		private OnCoordinateMeasuredHandler CoordinateMeasuredEvent;

        /// <summary>
        /// Event-Handler für die COM-Schnittstelle.
        /// Es wird an die Verknüpfung weitergeleitet.
        /// </summary>
        public event OnCoordinateMeasuredHandler CoordinateMeasured
        {
            // Raised from OnData once the point being assembled from ids 81, 82 and 83 reports
            // Measured.
            add { CoordinateMeasuredEvent += value; }
			remove { CoordinateMeasuredEvent -= value; }
		}

		private OnErrorReceivedHandler ErrorReceivedEvent;

		public event OnErrorReceivedHandler ErrorReceived {
			add { ErrorReceivedEvent += value; }
			remove { ErrorReceivedEvent -= value; }
		}

        #endregion

        /// <summary>
        /// Liste der empfangenen Meldungen
        /// </summary>
        private List<Dictionary<string, string>> protocolDataItems;

        /// <summary>
        /// Zugriff auf die mit dem 3D-Disto
        /// verknüpften Anwendungsinformationen
        /// </summary>
        private MDPoint3D measuredPoint;

        /// <summary>
        /// Technische Schnittstelle zu den
        /// Laser-Geräten
        /// 
        /// Realisiert die Suche nach Laser-Geräten
        /// und deren Kommunikation
        /// </summary>
        private mxLaserDevice.DeviceInterface devItf;

		/// <summary>
		/// Static, so one tray icon is shared by all instances; InitializeApplicationSettings
		/// assigns a new one and ClearApplicationSettings hides and disposes it.
		/// </summary>
		private static NotifyIcon trayicon;
		private bool _saveSettingsOnClosing = false;
		/// <summary>
		/// Both flags are read once from the application settings when the form is created;
		/// _standalone also decides whether WndProc tracks application activation.
		/// </summary>
		private bool _standalone = mxLaserSettings.ApplicationSettings.Standalone;
		private bool _trayicon = mxLaserSettings.ApplicationSettings.Trayicon;
		private bool _doClose = false;
		private bool _active = true;
		/// <summary>
		/// Set while AutoConnectDevices(bool) changes the checkbox, so the CheckedChanged handler
		/// does not run its own loop over the devices at the same time.
		/// </summary>
		private bool skipAutoConnectChanged;
		/// <summary>
		/// Background sender created and stopped by btSend_Click; Abort also stops it if it is
		/// still alive.
		/// </summary>
		private SendIntervalThread sendIntervalThread;

		/// <summary>
		/// Der Konstruktor zur Instanzierung des Formulars
		/// </summary>
		public LaserDevicesForm() {
			// InitializeComponent must come first because every later step writes into the
			// designer controls; the user settings fill the lists before InitializeGUI, which only
			// chooses a view when LoadSettings left none selected.
			InitializeComponent();
			InitializeLOG();
			InitializeApplicationSettings();
			InitializeUserSettings();
			InitializeGUI();
		}

		/// <summary>
		/// COM-Konstruktor
		/// Konstruktorparameter werden als Property zur Verfügung gestellt
		/// </summary>
		[ComVisible(true)]
		public void init(string resourcesFileName) {
			// For COM hosts using the parameterless constructor. The resource file name must be
			// set before LoadSettingsXML loads the resources, and the whole initialisation is
			// repeated with it. The constructor's tray icon is disposed, as a new one replaces it.
			this.resourcesFileName = resourcesFileName;
			if (_trayicon)
				ClearApplicationSettings();
			InitializeLOG();
			InitializeApplicationSettings();
			InitializeUserSettings();
			InitializeGUI();
		}

		/// <summary>
		/// With _standalone, settings are saved on closing and closing really ends the form, unless
		/// a tray icon is configured, in which case closing only hides it. With _trayicon the
		/// window leaves the taskbar and a context menu is built: a show/hide item always, plus a
		/// divider and an exit item only in standalone mode.
		/// </summary>
		private void InitializeApplicationSettings() {
			if (_standalone) {
				SaveSettingsOnClosing = true;
				DoClose = !mxLaserSettings.ApplicationSettings.Trayicon;
			}
			if (_trayicon) {
				ShowInTaskbar = false;
				ContextMenu popup = new ContextMenu();
				int index = 0;
				TrayiconMenuItem trayView = new TrayiconMenuItem(this);
				// The name "mi_ti_view" is the key LaserDevicesForm_VisibleChanged uses to switch
				// this item's caption; index++ gives the items the positions 0, 1 and 2 in the
				// order they are added.
				trayView.Name = "mi_ti_view";
				trayView.Index = index++;
				trayView.Text = resources.MI_HIDE;
				trayView.Click += new TrayiconMenuItemEventHandler(ViewClick);
				popup.MenuItems.Add(trayView);
				if (mxLaserSettings.ApplicationSettings.Standalone) {
					MenuItem trayDivider = new MenuItem();
					trayDivider.Index = index++;
					trayDivider.Text = "-";
					popup.MenuItems.Add(trayDivider);
					TrayiconMenuItem trayClose = new TrayiconMenuItem(this);
					trayClose.Name = "mi_ti_close";
					trayClose.Index = index++;
					trayClose.Text = resources.MI_EXIT;
					trayClose.Click += new TrayiconMenuItemEventHandler(ExitClick);
					popup.MenuItems.Add(trayClose);
				}

				// The new NotifyIcon replaces the static field; a double-click on it shows and
				// activates the form through TrayIconDoubleClick.
				trayicon = new NotifyIcon();
				trayicon.Icon = Images.AppIcon;
				trayicon.Text = resources.TRAY_ICON_CAPTION;
				trayicon.Visible = true;
				trayicon.ContextMenu = popup;
				trayicon.DoubleClick += new EventHandler(TrayIconDoubleClick);
			}
		}

		/// <summary>
		/// Die Eigenschaft bestimmt, ob die
		/// Einstellungen beim Schließen des
		/// Formulars gespeichert werden
		/// </summary>
        [ComVisible(true)]
        public bool SaveSettingsOnClosing
        {
            get { return _saveSettingsOnClosing; }
            set { _saveSettingsOnClosing = value; }
        }

        /// <summary>
        /// Wird das Formular aktiviert, so wird
        /// diese Property auf true gesetzt.
        ///
        /// Wird das Formular deaktiviert, so wird
        /// diese Property auf false gesetzt.
        /// </summary>
		[ComVisible(true)]
		public bool Active {
			get { return _active; }
			// Keystroke sending on the device interface is allowed only while the form is
			// inactive; Activated, Deactivate and WM_ACTIVATEAPP all route through this setter.
			// Before Init has created devItf only the flag changes.
			set {
				_active = value;
				if (devItf != null)
					devItf.CanSendKey = !_active;
			}
		}

        /// <summary>
        /// Bestimmt, ob das Formular beim Schließen
        /// beendet oder nur ausgeblendet wird.
        /// </summary>
		[ComVisible(true)]
		public bool DoClose {
			get { return _doClose; }
			set { _doClose = value; }
		}

		[ComVisible(true)]
		public bool AutoConnect {
			// The getter reads the checkbox directly; the setter goes through
			// AutoConnectDevices(bool), which updates the checkbox without re-entering its handler
			// and applies the value to every listed device.
			get { return cbAutoconnect.Checked; }
			set { AutoConnectDevices(value); }
		}

		[ComVisible(true)]
		public string SettingsXMLFilename {
			get { return settingsXMLFilename; }
			set { settingsXMLFilename = value; }
		}

		/// <summary>
		/// Benutzereinstellungen laden
		/// </summary>
		private void InitializeUserSettings() {
			// Order matters: the sections must be loaded before LoadSettings reads them, and
			// LoadSettingsXML runs last so tabs it removes were already filled. Resources are
			// loaded only in that last step, so strings used earlier in this sequence come from
			// whatever the StringResources objects held before.
			LoadSettingsSections();
			LoadSystemSettings();
			LoadSettings();
			LoadSettingsXML();
		}

		/// <summary>
		/// Ressourcen laden und die Oberfläche nach
		/// der XML-Einstellungsdatei anpassen
		/// </summary>
		public void LoadSettingsXML() {
			// Resources are reloaded on every call, even when the XML file is absent and the
			// method returns early.
			resources.load(resourcesFileName);
			resourcesDevice.load(resourcesFileName);
			// Without the file, all tabs and the designer image lists stay as they are.
			string filename = Application.StartupPath + "\\" + settingsXMLFilename;
			if (!File.Exists(filename))
				return;
			XmlDocument doc = new XmlDocument();
			// With XmlResolver set to null the document does not resolve external entities or DTDs
			// while loading.
			doc.XmlResolver = null;
			doc.Load(filename);
			// The large image list is emptied as soon as the file exists, so only images listed
			// under LargeDeviceImages remain; the small list keeps its designer images and
			// receives the listed ones in addition.
			lvDevices.LargeImageList.Images.Clear();
			// Only a first node named "mx" is processed; among its children, AvailableTabs,
			// LargeDeviceImages and SmallDeviceImages are handled and any other node is ignored.
			if (doc.FirstChild.Name == "mx") {
				foreach (XmlNode node in doc.FirstChild.ChildNodes) {
					if (node.Name == "AvailableTabs") {
						// Each attribute naming a tab with a value other than exactly "true"
						// removes that tab, so Devices="false" and Devices="yes" both hide the
						// device tab; absent attributes and unknown names leave tabs in place.
						foreach (XmlAttribute attr in node.Attributes) {
							if (attr.Name == "Devices" && attr.Value != "true")
								tcMain.Controls.Remove(tpDevices);
							else if (attr.Name == "Settings" && attr.Value != "true")
								tcMain.Controls.Remove(tpSettings);
							else if (attr.Name == "Protocol" && attr.Value != "true")
								tcMain.Controls.Remove(tpProtocol);
							else if (attr.Name == "Functions" && attr.Value != "true")
								tcMain.Controls.Remove(tpFunction);
						}
						continue;
					}
					if (node.Name == "LargeDeviceImages") {
						foreach (XmlNode image in node.ChildNodes) {
							string key = "";
							string path = "";
							// Each image node supplies Key and Path attributes; if one appears
							// twice, the later value wins.
							foreach (XmlAttribute attr in image.Attributes) {
								if (attr.Name == "Key")
									key = attr.Value;
								else if (attr.Name == "Path")
									path = attr.Value;
							}
							// Path.Combine returns an absolute path unchanged, so both a relative
							// and a full Path work; entries without a Key or with a missing file
							// are skipped. Property selects images by device type plus "C" or "D",
							// so keys must follow that form to be used.
							string imageFile = Path.Combine(Application.StartupPath, path);
							if (!string.IsNullOrEmpty(key) && File.Exists(imageFile))
								lvDevices.LargeImageList.Images.Add(key, Image.FromFile(imageFile));
						}
						continue;
					}
					if (node.Name == "SmallDeviceImages") {
						foreach (XmlNode image in node.ChildNodes) {
							string key = "";
							string path = "";
							foreach (XmlAttribute attr in image.Attributes) {
								if (attr.Name == "Key")
									key = attr.Value;
								else if (attr.Name == "Path")
									path = attr.Value;
							}
							// Small image paths resolve against the startup folder, as large ones do.
							string imageFile = Path.Combine(Application.StartupPath, path);
							if (!string.IsNullOrEmpty(key) && File.Exists(imageFile))
								lvDevices.SmallImageList.Images.Add(key, Image.FromFile(imageFile));
						}
					}
				}
			}
		}

		private void InitializeLOG() {
		}

		/// <summary>
		/// Initialisierung der grafischen Oberfläche
		/// </summary>
		private void InitializeGUI() {
			// The connect button stays disabled until exactly one device row is selected.
			btConn.Enabled = false;
			// An app.ico next to the executable replaces the designer icon.
			string icon_filename = Path.Combine(Application.StartupPath, "app.ico");
			if (File.Exists(icon_filename))
				Icon = new System.Drawing.Icon(icon_filename);
			// Index 1 is the large-icon view; it applies only when LoadSettings left the view
			// combo without a selection.
			if (cbDevicesType.SelectedIndex < 0)
				cbDevicesType.SelectedIndex = 1;
		}

        /// <summary>
        /// Laden der Sektionen für die Konfiguration
        /// mit dem Wert aus der app.config
        /// </summary>
        private void LoadSettingsSections()
        {
            // Holding the lock while all four sections are assigned keeps two calls of this method
            // from interleaving their assignments.
            lock (loadSettingsSections_lock)
            {
                baseSection = mxLaserSettings.Settings.Base;
                deviceSection = mxLaserSettings.Settings.Device;
                sendkeySection = mxLaserSettings.Settings.SendKey;
                protocolSection = mxLaserSettings.Settings.Protocol;
            }
        }

        /// <summary>
        /// Einstellungen aus der app.config laden
        /// </summary>
        private void LoadSystemSettings()
        {
            lock (loadSystemSettings_lock)
            {
                try
                {
                    lbPortNamesSystem.Items.Clear();
                    // The system port names replace the list contents; an exception is only logged
                    // and leaves the list as far as it got.
                    string[] comPortNames = mxLaserSettings.SystemSettings.PortNames;
                    foreach (string comPortName in comPortNames)
                        lbPortNamesSystem.Items.Add(comPortName);
                }
                catch (Exception e)
                {
                    if (mxLaserSettings.Logger.IsErrorEnabled)
                        mxLaserSettings.Logger.L.Error("Could not load system settings!", e);
                }
            }
        }

        /// <summary>
        /// The lock objects are static fields, so each lock is shared by all instances of the form.
        /// </summary>
        private static string loadSystemSettings_lock= "LoadSystemSettings";
        private static string loadSettingsSections_lock = "LoadSettingsSections";

        /// <summary>
        /// Einstellungen aus der app.config laden
        /// </summary>
        private void LoadSettings()
        {
            lock (loadSettings_lock)
            {
                try
                {
                    // Each base setting is read by key; a missing key or a value Convert cannot
                    // parse throws into the catch below, and all remaining steps are skipped.
                    disto3DControlPath = baseSection.Base["disto_3d_control_path"].Value;
                    if (disto3DControlPath == string.Empty)
                        disto3DControlPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Leica Geosystems\\3D Disto\\Leica3DD.Program.Starter.exe";
                    cbAutoconnect.Checked = Convert.ToBoolean(baseSection.Base["enable_autoconnect"].Value);
                    cbTransfer.Checked = Convert.ToBoolean(baseSection.Base["enable_sendkey"].Value);
                    cbProtocolData.Checked = Convert.ToBoolean(baseSection.Base["enable_protocol_data"].Value);
                    string unit = baseSection.Base["unit"].Value;
                    // An empty or unknown unit falls back to index 2, "m". The handler is called
                    // explicitly because assigning an unchanged SelectedIndex raises no
                    // SelectedIndexChanged, yet DeviceInterface.UnitFactor must match the
                    // selection.
                    if (string.IsNullOrEmpty(unit) || !cbUnit.Items.Contains(unit))
                        cbUnit.SelectedIndex = 2;
                    else
                        cbUnit.SelectedIndex = cbUnit.Items.IndexOf(unit);
                    cbUnit_SelectedIndexChanged(cbUnit, new EventArgs());
                    // view_devicelist holds the index for cbDevicesType: 0 shows details, 1 large
                    // icons; the assignment switches lvDevices through
                    // cbLVType_SelectedIndexChanged.
                    cbDevicesType.SelectedIndex = Convert.ToInt16(baseSection.View["view_devicelist"].Value);

                    lbPortNamesPreferred.Items.Clear();
                    foreach (mxLaserSettings.PortName value in deviceSection.PortNamesPreferred)
                    {
                        lbPortNamesPreferred.Items.Add(value);
                    }

                    // Commands flagged For3DDisto are held back here; btConn_Click adds them once
                    // a device of that kind is connected.
                    lbCommands.Items.Clear();
                    for (int i = 0; i < deviceSection.Commands.Count; i++)
                    {
                        if (!deviceSection.Commands[i].For3DDisto)
                            lbCommands.Items.Add(deviceSection.Commands[i]);
                    }

                    lbLayout.Items.Clear();
                    lbLayoutElement.Items.Clear();
                    cbSendKeyLayout.Items.Clear();
                    // The pool of available layout elements holds all descriptors followed by all
                    // buttons; lbLayout later shows the keys of the selected layout.
                    for (int i = 0; i < sendkeySection.Descriptors.Count; i++)
                    {
                        lbLayoutElement.Items.Add(sendkeySection.Descriptors[i]);
                    }
                    for (int i = 0; i < sendkeySection.Buttons.Count; i++)
                    {
                        lbLayoutElement.Items.Add(sendkeySection.Buttons[i]);
                    }

                    for (int i = 0; i < sendkeySection.Layouts.Count; i++)
                    {
                        cbSendKeyLayout.Items.Add(sendkeySection.Layouts[i]);
                        // Selecting the combo item whose key equals the active layout raises
                        // cbKeyboardLayout_SelectedIndexChanged, which fills lbLayout with that
                        // layout's keys.
                        if (sendkeySection.Layouts[i].Key.Equals(sendkeySection.Layout.Key))
                        {
                            cbSendKeyLayout.SelectedIndex = i;
                        }
                    }

                    lbProtocolColumnDescriptors.Items.Clear();
                    lbProtocolColumns.Items.Clear();
                    cbProtocolLayout.Items.Clear();
                    for (int i = 0; i < protocolSection.Descriptors.Count; i++)
                    {
                        lbProtocolColumnDescriptors.Items.Add(protocolSection.Descriptors[i]);
                    }

                    for (int i = 0; i < protocolSection.Layouts.Count; i++)
                    {
                        cbProtocolLayout.Items.Add(protocolSection.Layouts[i]);
                        // Selecting the active protocol layout likewise fills lbProtocolColumns
                        // through cbProtocolLayout_SelectedIndexChanged.
                        if (protocolSection.Layouts[i].Key.Equals(protocolSection.Layout.Key))
                        {
                            cbProtocolLayout.SelectedIndex = i;
                        }
                    }

                    // The data view's columns follow the active protocol layout, so the view is
                    // rebuilt after every load.
                    InitializeProtocolView();
                }
                catch (Exception e)
                {
                    // A failure shows the formatted error and is logged; controls keep whatever
                    // earlier steps already set.
                    MessageBox.Show(
                        string.Format(resources.ERROR_LOAD_SETTINGS, e.Message),
                        resources.LOAD_SETTINGS,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    if (mxLaserSettings.Logger.IsErrorEnabled)
                        mxLaserSettings.Logger.L.Error("Could not load settings!", e);
                }
            }
        }

        private static string loadSettings_lock = "LoadSettings";

        /// <summary>
        /// Protokollansicht entsprechend der Konfiguration initialisieren
        /// </summary>
        private void InitializeProtocolView()
        {
            // Each layout column value is a descriptor key; it becomes the ListView column key
            // with the descriptor name as caption, and AddProtocolDataItem later matches data keys
            // against these column keys.
            mxLaserSettings.ProtocolLayout layout = protocolSection.Layout;
            mxLaserSettings.ProtocolDescriptorCollection desc = protocolSection.Descriptors;
            lvProtocolData.Items.Clear();
            lvProtocolData.Columns.Clear();
            for (int i = 0; i < layout.Columns.Count; i++)
            {
                string column = layout.Columns[i].Value;
                string name = desc[column].Name;
                lvProtocolData.Columns.Add(column, name);
            }
            // Stored rows are replayed with insert false so they are not added to
            // protocolDataItems a second time.
            if (protocolDataItems != null)
            {
                for (int i = 0; i < protocolDataItems.Count; i++)
                    AddProtocolDataItem(protocolDataItems[i], false);
            }
            lvProtocolMessage.Items.Clear();
            lvProtocolMessage.Columns.Clear();
            // The column keys "device" and "message" are the names AddProtocolMessageItem looks up
            // to fill a row.
            var col = lvProtocolMessage.Columns.Add("time", resources.MESSAGE_TIME);
            col.Width = 120;
            col = lvProtocolMessage.Columns.Add("device", resources.MESSAGE_DEVICE);
            col.Width = 50;
            col = lvProtocolMessage.Columns.Add("message", resources.MESSAGE);
            col.Width = 300;
        }

        /// <summary>
        /// Protokollansicht in Datei speichern
        /// </summary>
        private void SaveProtocolView(
            ListView lv,
            string filename,
            string title
        )
        {
            // The dialog keeps its designer filter and extension; only file name and title change
            // per call, and a cancelled dialog writes nothing.
            SD.FileName = filename;
            SD.Title = title;
            if (SD.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // FilterIndex is 1-based and follows the designer filter: 1 is the csv entry, 2
                // the xls entry.
                switch (SD.FilterIndex)
                {
                    // Bei csv-Dateien
                    case 1:
                        {
                            // One line per row: the item text, then every further subitem joined
                            // with ";", e.g. a row "12:00" with one more cell "5.2" gives
                            // "12:00;5.2". Subitems named like the item are skipped, so the first
                            // cell, already taken from item.Text, is not written twice.
                            StringBuilder cache = new StringBuilder();
                            foreach (ListViewItem item in lv.Items)
                            {
                                string value = item.Text;
                                foreach (ListViewItem.ListViewSubItem si in item.SubItems)
                                {
                                    if (si.Name == item.Name)
                                        continue;
                                    value += ";" + si.Text;
                                }
                                cache.Append(value);
                                cache.Append(Environment.NewLine);
                            }
                            TextWriter xtw = new StreamWriter(SD.FileName);
                            xtw.WriteLine(cache.ToString());
                            xtw.Close();
                            break;
                        }
                    // Bei Excel-Dateien
                    case 2:
                        {
                            // The xls choice writes tab-separated text: a header of column
                            // captions each preceded by a tab, then each row begins a new line and
                            // every cell is written as tab, apostrophe and text, e.g.
                            // "\t'12:00\t'5.2".
                            System.IO.StreamWriter xtw = new System.IO.StreamWriter(SD.FileName, false);
                            xtw.AutoFlush = true;
                            for (int i = 0; i < lv.Columns.Count; i++)
                            {
                                xtw.Write("\t" + lv.Columns[i].Text);
                            }
                            for (int row = 0; row < lv.Items.Count; row++)
                            {
                                string line = "\n";

                                for (int column = 0; column < lv.Columns.Count; column++)
                                {
                                    line = line + "\t'" + lv.Items[row].SubItems[column].Text;
                                }
                                xtw.WriteLine(line);
                            }
                            xtw.Close();
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // The message names the title of the protocol that failed; the exception itself
                // goes only to the log.
                MessageBox.Show(
                    string.Format(resources.ERROR_SAVE_PROTOCOL, title),
                    resources.SAVE_PROTOCOL,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                if (mxLaserSettings.Logger.IsErrorEnabled)
                    mxLaserSettings.Logger.L.Error("", e);
            }
        }

        /// <summary>
        /// Zeichnet ein Listenelement in der Listbox
        /// </summary>
        private void lbDrawItem(object sender, DrawItemEventArgs e)
        {
            // Shared owner-draw handler for all list boxes drawn in OwnerDrawFixed mode; it picks
            // the caption from the item's type. Indices outside the list, such as -1 on an empty
            // box, draw only the background.
            ListBox lb = (ListBox)sender;
            e.DrawBackground();
            if (lb.Items.Count == 0)
                return;
            int index = e.Index;
            if (index < 0 || index >= lb.Items.Count)
                return;
            string value = "";
            // Commands show their name followed by the key in brackets, as "Name [KEY]".
            if (lb.Items[index] is mxLaserSettings.SendKeyDescriptor)
                value = (lb.Items[index] as mxLaserSettings.SendKeyDescriptor).Name;
            else if (lb.Items[index] is mxLaserSettings.SendKeyButton)
                value = (lb.Items[index] as mxLaserSettings.SendKeyButton).Name;
            else if (lb.Items[index] is mxLaserSettings.Command)
                value = (lb.Items[index] as mxLaserSettings.Command).Name.Text + " [" + (lb.Items[index] as mxLaserSettings.Command).Key + "]";
            else if (lb.Items[index] is mxLaserSettings.SendKeyKeyElement)
            {
                // Key elements store only a key; it is shown by the name of a matching send-key
                // descriptor, else of a matching button, else as the raw key.
                string key = (lb.Items[index] as mxLaserSettings.SendKeyKeyElement).Value;
                if (sendkeySection.Descriptors.ContainsKey(key))
                    value = sendkeySection.Descriptors[key].Name;
                else if (sendkeySection.Buttons.ContainsKey(key))
                    value = sendkeySection.Buttons[key].Name;
                else
                    value = key;
            }
            else if (lb.Items[index] is mxLaserSettings.PortName)
                value = (lb.Items[index] as mxLaserSettings.PortName).Name;
            else if (lb.Items[index] is string)
                value = lb.Items[index] as string;
            else if (lb.Items[index] is mxLaserSettings.ProtocolDescriptor)
                value = (lb.Items[index] as mxLaserSettings.ProtocolDescriptor).Name;
            else if (lb.Items[index] is mxLaserSettings.ProtocolColumnElement)
            {
                // Protocol columns likewise show the descriptor name when the key is known and the
                // raw key otherwise.
                string key = (lb.Items[index] as mxLaserSettings.ProtocolColumnElement).Value;
                if (protocolSection.Descriptors.ContainsKey(key))
                    value = protocolSection.Descriptors[key].Name;
                else
                    value = key;
            }
            // Text is drawn in black with the form font at the item's top-left corner, whatever
            // the selection state.
            e.Graphics.DrawString(value, Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
        }

        /// <summary>
        /// Zeichnet das aktuelle Listenelement im Combobox
        /// </summary>
        private void cbDrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-draw for the two layout combo boxes: both layout types show their Description
            // text, and any other item type is drawn empty.
            ComboBox cb = (ComboBox)sender;
            e.DrawBackground();
            if (cb.Items.Count == 0)
                return;
            int index = e.Index;
            if (index < 0 || index >= cb.Items.Count)
                return;
            string value = "";
            if (cb.Items[index] is mxLaserSettings.SendKeyLayout)
                value = (cb.Items[index] as mxLaserSettings.SendKeyLayout).Description.Text;
            else if (cb.Items[index] is mxLaserSettings.ProtocolLayout)
                value = (cb.Items[index] as mxLaserSettings.ProtocolLayout).Description.Text;
            e.Graphics.DrawString(value, Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
            cb.Text = value;
        }

        /// <summary>
        /// Änderung der Tastatur-Konfiguration
        /// </summary>
        private void cbKeyboardLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox lb = (ComboBox)sender;
                // Active is switched to the selected layout only so that sendkeySection.Layout
                // yields its keys, then restored; the section's active layout changes only when
                // SaveSettings writes it. A null selection throws and is only logged.
                string key = sendkeySection.Active;
                sendkeySection.Active = (lb.SelectedItem as mxLaserSettings.SendKeyLayout).Key;
                lbLayout.Items.Clear();
                for (int j = 0; j < sendkeySection.Layout.Keys.Count; j++)
                    lbLayout.Items.Add(sendkeySection.Layout.Keys[j]);
                sendkeySection.Active = key;
            }
            catch (Exception ex)
            {
                if (mxLaserSettings.Logger.IsErrorEnabled)
                    mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

		#region device API events
        /// <summary>
        /// Die Suche wurde begonnen
        /// </summary>
		private void OnBeginDiscover(object sender, EventArgs e) {
			// Device callbacks can arrive on another thread; Invoke reruns the handler
			// synchronously on the UI thread, and the early return keeps the body from running
			// twice. Every device handler below follows this pattern.
			if (InvokeRequired) {
				EventHandler method = new EventHandler(OnBeginDiscover);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// A new search resets the view: the search button offers stop, sending is disabled,
			// the device list and both protocol lists are cleared and row check boxes are hidden
			// while the busy bar runs.
			btSearch.Text = resources.STOP;
			btSend.Enabled = false;
			lvDevices.Items.Clear();
			lvDevices.CheckBoxes = false;
			PrintStatus(resources.SEARCH_DEVICES);
			statusBar.Visible = true;
			lvProtocolData.Items.Clear();
			lvProtocolMessage.Items.Clear();
		}

        /// <summary>
        /// Die Suche ist beendet
        /// </summary>
		private void OnEndDiscover(object sender, EventArgs e) {
			if (InvokeRequired) {
				EventHandler method = new EventHandler(OnEndDiscover);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			btSearch.Text = resources.SEARCH;
			statusLabel.Text = "";
			statusBar.Visible = false;
			// An empty device list after the search is reported to the user in a message box.
			if (lvDevices.Items.Count == 0)
				MessageBox.Show(resources.NO_DEVICES_FOUND);
		}

        /// <summary>
        /// Darstellen der Suchergebnisse
        /// </summary>
		private void OnDiscover(object sender, mxLaserDevice.DiscoverEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.DiscoverEventHandler method = new mxLaserDevice.DiscoverEventHandler(OnDiscover);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// Found devices and identification results take the same path into DeviceAdd.
			DeviceAdd(e.Name, e.Port, e.Type);
		}

        /// <summary>
        /// Anzeigen der Identifikationsdaten
        /// </summary>
		private void OnIdentification(object sender, mxLaserDevice.DiscoverEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.DiscoverEventHandler method = new mxLaserDevice.DiscoverEventHandler(OnIdentification);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			DeviceAdd(e.Name, e.Port, e.Type);
		}

        private static string deviceAdd_lock = "DeviceAdd";

        /// <summary>
        /// Gerät der Liste hinzufügen
        /// </summary>
		private void DeviceAdd(
			string name,
			string port,
			string type
		)
        {
            lock (deviceAdd_lock)
            {
                // The image key is the device type plus "D", the disconnected image. The subitem
                // names "device_name" and "device_port" are the keys all later lookups use, and
                // Property adds the remaining columns.
                ListViewItem item = lvDevices.Items.Add(new ListViewItem(new string[] { name, port }, type + "D"));
                item.SubItems[0].Name = "device_name";
                item.SubItems[1].Name = "device_port";
                item.Checked = false;
                Property(port);
            }
		}

        private static string deviceRemove_lock = "DeviceRemove";

        /// <summary>
        /// Gerät aus der Liste entfernen
        /// </summary>
		private void DeviceRemove(string name) {
            lock (deviceRemove_lock)
            {
                for (int i = lvDevices.Items.Count - 1; i >= 0; i--)
                    if (lvDevices.Items[i].Name.Equals(name))
                    {
                        lvDevices.Items.RemoveAt(i);
                        break;
                    }
            }
		}

        /// <summary>
        /// Verbindungsüberwachung hat begonnen
        /// </summary>
		private void OnBeginMonitor(object sender, mxLaserDevice.MonitorEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.MonitorEventHandler method = new mxLaserDevice.MonitorEventHandler(OnBeginMonitor);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// The monitor callbacks only change the status line; OnMonitor refreshes the row of
			// the reported port.
			PrintStatus(string.Format(resources.CONNECTION_CHECK_AT, e.Port));
		}

        /// <summary>
        /// Verbindungsüberwachung ist beendet
        /// </summary>
		private void OnEndMonitor(object sender, mxLaserDevice.MonitorEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.MonitorEventHandler method = new mxLaserDevice.MonitorEventHandler(OnEndMonitor);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			PrintStatus("");
		}

		/// <summary>
        /// Aktualisiert die Anzeige des überwachten Geräts
        /// </summary>
		private void OnMonitor(object sender, mxLaserDevice.MonitorEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.MonitorEventHandler method = new mxLaserDevice.MonitorEventHandler(OnMonitor);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			Property(e.Port);
		}

        /// <summary>
        /// Entfernt Protokollzeilen, wenn die maximal erlaubte
        /// Zeilenanzahl überschritten wird
        /// </summary>
		private void RemoveLines(RichTextBox rtBox) {
			int maxLines = Convert.ToInt16(baseSection.Base["protocol_lines_max"].Value);
			int lineCount = rtBox.Lines.Length - maxLines;
			if (lineCount <= 0)
				return;
			try {
				int bStart = rtBox.Text.Length;
				for (int i = rtBox.Lines.Length - 1; i >= rtBox.Lines.Length - lineCount; i--) {
					bStart -= rtBox.Lines[i].Length + 1;
				}
				int length = rtBox.Text.Length - bStart;
				rtBox.Select(bStart, length);
				rtBox.SelectedText = "";
			}
			catch (Exception e) {
				if (mxLaserSettings.Logger.IsErrorEnabled)
					mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
			}
		}

        /// <summary>
        /// Neue Daten in das Protokoll einfügen
        /// </summary>
		private void AddProtocolDataItem(
			Dictionary<string, string> param
		) {
			// The one-argument form also stores the row in protocolDataItems before showing it.
			AddProtocolDataItem(param, true);
		}

        private static string addProtocolDataItem_lock = "AddProtocolDataItem";

        /// <summary>
        /// Neue Daten in das Protokoll einfügen
        /// </summary>
		private void AddProtocolDataItem(
			Dictionary<string, string> param,
			bool insert
		) {
            lock (addProtocolDataItem_lock) {
                // With data logging off in the loaded base section nothing is stored or shown; the
                // check reads baseSection, not cbProtocolData.
                if (!Convert.ToBoolean(baseSection.Base["enable_protocol_data"].Value))
                    return;
                if (insert)
                {
                    if (protocolDataItems == null)
                        protocolDataItems = new List<Dictionary<string, string>>();
                    // protocolDataItems is kept newest first, matching the ListView, where each
                    // row is inserted at index 0.
                    protocolDataItems.Insert(0, param);
                }
                var item = lvProtocolData.Items.Insert(0, new ListViewItem());
                // Every cell starts as resources.NN and is named after its column, so a key
                // missing from param keeps the placeholder.
                for (int i = 1; i < lvProtocolData.Columns.Count; i++)
                {
                    var temp = item.SubItems.Add(resources.NN);
                    temp.Name = lvProtocolData.Columns[i].Name;
                }
                item.Name = lvProtocolData.Columns[0].Name;
                item.Text = param.ContainsKey(item.Name) ? param[item.Name] : resources.NN;
                // Only keys matching a column key are written: for columns A and B, a param with
                // A, B and C fills both cells and ignores C.
                foreach (var key_pair in param)
                {
                    if (!lvProtocolData.Columns.ContainsKey(key_pair.Key))
                        continue;
                    item.SubItems[lvProtocolData.Columns.IndexOfKey(key_pair.Key)].Name = key_pair.Key;
                    item.SubItems[lvProtocolData.Columns.IndexOfKey(key_pair.Key)].Text = key_pair.Value;
                }
                int maxLines = Convert.ToInt32(mxLaserSettings.Settings.Base.Base["protocol_lines_max"].Value);
                // At most protocol_lines_max rows are kept. With 100 configured, the oldest row is
                // dropped when the 101st arrives. The limit is re-read from the config on every
                // insert.
                while (maxLines < lvProtocolData.Items.Count)
                    lvProtocolData.Items.RemoveAt(lvProtocolData.Items.Count - 1);
            }
        }

        /// <summary>
        /// Neue Meldung in das Protokoll einfügen
        /// </summary>
		private void AddProtocolMessageItem(
			string port,
			string message,
			mxLaserDevice.MessageEventArgs.MessageEventType type
		)
        {
            lock (addProtocolMessageItem_lock)
            {
                var item = lvProtocolMessage.Items.Insert(0, new ListViewItem());
                // The message type's numeric value minus one indexes ilProtocolMessagesSmall, so a
                // type with value 1 uses image 0.
                item.ImageIndex = (int)type - 1;
                for (int i = 1; i < lvProtocolMessage.Columns.Count; i++)
                {
                    var temp = item.SubItems.Add(resources.NN);
                    temp.Name = lvProtocolMessage.Columns[i].Name;
                }
                item.Name = lvProtocolMessage.Columns[0].Name;
                // The first column holds date and time from SystemSettings at insertion; the named
                // lookups below tolerate a view without a device or message column.
                item.Text = mxLaserSettings.SystemSettings.Date + " " + mxLaserSettings.SystemSettings.Time;
                if (item.SubItems["device"] != null)
                {
                    item.SubItems["device"].Text = port;
                }
                if (item.SubItems["message"] != null)
                {
                    item.SubItems["message"].Text = message;
                }
                int maxLines = Convert.ToInt32(mxLaserSettings.Settings.Base.Base["protocol_lines_max"].Value);
                // Same limit as the data protocol: at most protocol_lines_max messages remain.
                while (maxLines < lvProtocolMessage.Items.Count)
                    lvProtocolMessage.Items.RemoveAt(lvProtocolMessage.Items.Count - 1);
            }
        }

        private static string addProtocolMessageItem_lock = "AddProtocolMessageItem";

        /// <summary>
        /// Statustext anzeigen
        /// </summary>
		private void PrintStatus(string message) {
			lock (printStatus_lock) {
				// Two leading spaces indent the text inside the status strip.
				statusLabel.Text = "  " + message;
			}
		}

        private static string printStatus_lock = "PrintStatus";

        /// <summary>
        /// Daten von LDM2, LDM2 Lite empfangen
        /// </summary>
		private void OnData(object sender, mxLaserDevice.DataEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.DataEventHandler method = new mxLaserDevice.DataEventHandler(OnData);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// The row is logged before getCmValue parses the value, so it appears in the protocol
			// even when parsing throws.
			AddProtocolDataItem(e.Param);
			double distance = getCmValue(e.Param);
			
			// For a device flagged Is3DDisto, ids 81, 82 and 83 set X, Y and Z of one point; a
			// fresh MDPoint3D is started when none exists or the last one is already Measured, and
			// the coordinate event fires once Measured becomes true.
			if (devItf.Device(e.Port).Is3DDisto) {
				if (measuredPoint == null || measuredPoint.Measured)
					measuredPoint = new MDPoint3D();
				if (e.Id == 81) { measuredPoint.X = distance; }
				if (e.Id == 82) { measuredPoint.Y = distance; }
				if (e.Id == 83) { measuredPoint.Z = distance; }
				if (measuredPoint.Measured && CoordinateMeasuredEvent != null)
					CoordinateMeasuredEvent(measuredPoint.X,measuredPoint.Y,measuredPoint.Z);
			}
			
			// Ids from 81 upward are kept out of LaserValueReceived, so coordinate parts are never
			// reported as plain values.
			if (LaserValueReceivedEvent != null && e.Id < 81)
				LaserValueReceivedEvent(distance);
		}

		private void OnKeyPressed(object sender, mxLaserDevice.KeyPressedEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.KeyPressedEventHandler method = new mxLaserDevice.KeyPressedEventHandler(OnKeyPressed);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
            if (LaserKeyPressedEvent != null)
                LaserKeyPressedEvent(e.KeyCode,e.PortName);
		}

        /// <summary>
        /// Messwert aus den empfangenen Daten lesen
        /// </summary>
        private double getCmValue(Dictionary<string, string> data)
        {
            // Double.Parse uses the current culture; a missing "device_value" key throws
            // KeyNotFoundException and a malformed value FormatException.
            return Double.Parse(data["device_value"]);
        }

        /// <summary>
        /// Messwert vom 3D-Disto
        /// </summary>
        private void OnDistance(object sender, mxLaserDevice.DoubleDataEventArgs e)
        {
            if (InvokeRequired)
            {
                mxLaserDevice.DoubleDataEventHandler method = new mxLaserDevice.DoubleDataEventHandler(OnDistance);
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Inklinationswert vom 3D-Disto
        /// </summary>
        private void OnInclination(object sender, mxLaserDevice.DoubleDataEventArgs e)
        {
            if (InvokeRequired)
            {
                mxLaserDevice.DoubleDataEventHandler method = new mxLaserDevice.DoubleDataEventHandler(OnInclination);
                this.Invoke(method, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Temperaturwert vom 3D-Disto
        /// </summary>
        private void OnTemperature(object sender, mxLaserDevice.DoubleDataEventArgs e)
        {
            if (InvokeRequired)
            {
                mxLaserDevice.DoubleDataEventHandler method = new mxLaserDevice.DoubleDataEventHandler(OnTemperature);
                this.Invoke(method, new object[] { sender, e });
            }
        }


        /// <summary>
        /// Von den Geräten wurde eine Nachricht empfangen
        /// </summary>
		private void OnMessage(object sender, mxLaserDevice.MessageEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.MessageEventHandler method = new mxLaserDevice.MessageEventHandler(OnMessage);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// Every message is logged first; only discovering messages update the status, and only
			// error messages starting with "@E" reach ErrorReceived.
			AddProtocolMessageItem(e.Port, e.Value, e.Type);
			switch (e.Type) {
				case mxLaserDevice.MessageEventArgs.MessageEventType.discovering:
					PrintStatus(string.Format(resources.SEARCH_DEVICES_AT, e.Port));
					break;
				case mxLaserDevice.MessageEventArgs.MessageEventType.error:
					// Meldungsweiterleitung an Magic Xpa
					if (ErrorReceivedEvent != null && e.Value.StartsWith("@E"))
						ErrorReceivedEvent(e.Value);
					break;
			}
		}

		#endregion

		/// <summary>
		/// Suche starten
		/// </summary>
		private void btSearch_Click(object sender, EventArgs e) {
			// The auto-connect timer is armed before the search; its tick waits while
			// SearchingLaser is true and then connects a single found device.
			btConn.Enabled = false;
            TAutoConnect.Enabled = true;
            Discover();
		}

        /// <summary>
        /// Aufbau des Zugriffs auf die DeviceInterface
        /// </summary>
		private void Init() {
			// The interface is created once; later searches reuse it with its subscriptions.
			if (devItf != null)
				return;
			devItf = new mxLaserDevice.DeviceInterface(resourcesDevice);
			devItf.onBeginDiscover += new EventHandler(OnBeginDiscover);
			devItf.onEndDiscover += new EventHandler(OnEndDiscover);
			devItf.onDiscover += new mxLaserDevice.DiscoverEventHandler(OnDiscover);
			devItf.onIdentification += new mxLaserDevice.DiscoverEventHandler(OnIdentification);
			devItf.onMonitor += new mxLaserDevice.MonitorEventHandler(OnMonitor);
			devItf.onMessage += new mxLaserDevice.MessageEventHandler(OnMessage);
			devItf.onDistance += new mxLaserDevice.DoubleDataEventHandler(OnDistance);
			devItf.onInclination += new mxLaserDevice.DoubleDataEventHandler(OnInclination);
			devItf.onTemperature += new mxLaserDevice.DoubleDataEventHandler(OnTemperature);
			devItf.onData += new mxLaserDevice.DataEventHandler(OnData);
			devItf.onKeyPressed += new mxLaserDevice.KeyPressedEventHandler(OnKeyPressed);
        }

        /// <summary>
        /// Suche nach Gerät starten
        /// </summary>
        private void Discover()
        {
            Init();
            SearchingLaser = true;
            // OnEndDiscover2 is attached for this search only and detaches itself, so
            // SearchingLaser returns to false when the search ends.
            devItf.onEndDiscover += OnEndDiscover2;
            devItf.Discover();
        }

        public void OnEndDiscover2(object sender, EventArgs e)
        {
            devItf.onEndDiscover -= OnEndDiscover2;
            SearchingLaser = false;
        }

        /// <summary>
        /// True from Discover until OnEndDiscover2 runs; TAutoConnect_Tick waits on it.
        /// </summary>
        private bool SearchingLaser;

		/// <summary>
		/// Anwendung beenden
		/// </summary>
		private void btBeenden_Click(object sender, EventArgs e) {
			Abort();
			Close();
		}

		/// <summary>
		/// Alle Geräte nach der Auswahl ein- oder ausschalten
		/// </summary>
		private void EnableDevices() {
			for (int i = 0; i < lvDevices.Items.Count; i++) {
				ListViewItem item = lvDevices.Items[i];
				devItf.EnableDevice(item.SubItems["device_port"].Text, item.Checked);
			}
		}

		/// <summary>
		/// Automatische Verbindung aller Geräte nach der Checkbox setzen
		/// </summary>
		private void AutoConnectDevices() {
			// Applies the checkbox state to every listed device, except while
			// AutoConnectDevices(bool) is setting the box itself.
			if (skipAutoConnectChanged)
				return;
			for (int i = 0; i < lvDevices.Items.Count; i++) {
				ListViewItem item = lvDevices.Items[i];
				devItf.AutoConnectDevice(item.SubItems["device_port"].Text, cbAutoconnect.Checked);
			}
		}

		/// <summary>
		/// Automatische Verbindung aller Geräte setzen
		/// </summary>
		private void AutoConnectDevices(bool doAutoconnect) {
			// The flag suppresses the CheckedChanged loop during the assignment; the loop below
			// then applies the requested value once to every listed port.
			this.skipAutoConnectChanged = true;
			cbAutoconnect.Checked = doAutoconnect;
			this.skipAutoConnectChanged = false;
			for (int i = 0; i < lvDevices.Items.Count; i++) {
				ListViewItem item = lvDevices.Items[i];
				devItf.AutoConnectDevice(item.SubItems["device_port"].Text, doAutoconnect);
			}
		}

		/// <summary>
		/// Anzeigen der Gerätedaten und des Status
		/// in der Liste
		/// </summary>
		private void Property(string port) {
            string monitor = "Property";
            // Updates the row for port: the number, type and update-time cells are created on the
            // first call for that row and refreshed on later ones. Unknown ports change nothing.
            lock (monitor)
            {
                mxLaserDevice.DeviceItem di = devItf.Device(port);
                if (di != null)
                {
                    foreach (ListViewItem item in lvDevices.Items)
                    {
                        if (item.SubItems.ContainsKey("device_port") && item.SubItems["device_port"].Text.Equals(port))
                        {
                            if (!item.SubItems.ContainsKey("device_number"))
                            {
                                var temp = item.SubItems.Add(di.DeviceNumber);
                                temp.Name = "device_number";
                            }
                            if (!item.SubItems.ContainsKey("device_type"))
                            {
                                var temp = item.SubItems.Add(di.DeviceType);
                                temp.Name = "device_type";
                            }
                            if (!item.SubItems.ContainsKey("device_update_time"))
                            {
                                var temp = item.SubItems.Add(di.Time);
                                temp.Name = "device_update_time";
                            }
                            item.SubItems["device_number"].Text = di.DeviceNumber;
                            item.SubItems["device_type"].Text = di.DeviceType;
                            item.SubItems["device_update_time"].Text = di.Time;
                            item.ToolTipText = di.Tooltip;
                            try
                            {
                                // The image key is the device type plus "C" when open or "D" when
                                // closed, e.g. type "T" while open gives "TC"; a key missing from
                                // the image list falls back to resources.IMAGES_DEFAULT_KEY plus
                                // the same letter.
                                string val = di.DeviceType + (di.IsOpen ? "C" : "D");
                                if (item.ImageKey != val)
                                {
                                    if (item.ImageList.Images.ContainsKey(val))
                                    {
                                        item.ImageKey = val;
                                    }
                                    else
                                    {
                                        item.ImageKey = resources.IMAGES_DEFAULT_KEY + (di.IsOpen ? "C" : "D");
                                    }
                                    // A change of image key counts as a change of connection
                                    // state: it raises LaserConnectionChanged and records the port
                                    // for LaserReconnect or LaserDisconnect. Exceptions in this
                                    // block are swallowed so the remaining updates still run.
                                    if (LaserConnectionChangedEvent != null)
                                        LaserConnectionChangedEvent(di.IsOpen, di.Is3DDisto);
                                    if (!di.IsOpen)
                                        lastDisconnectedPort = di.PortName;
                                    else
                                        lastConnectedPort = di.PortName;
                                }
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                    // Auto-connect is re-applied for the port on every refresh, and the connect
                    // button text follows this device only when it is the single selected row.
                    devItf.AutoConnectDevice(port, cbAutoconnect.Checked);
                    ListView.SelectedListViewItemCollection c = lvDevices.SelectedItems;
                    btConn.Enabled = c != null && c.Count == 1 && c[0].SubItems.ContainsKey("device_port");
                    if (btConn.Enabled && c[0].SubItems["device_port"].Text.Equals(port))
                    {
                        btConn.Text = di.IsOpen ? resources.DEVICE_DISCONNECT : resources.DEVICE_CONNECT;
                    }
                    // Sending becomes possible as soon as any device is listed.
                    btSend.Enabled = lvDevices.Items.Count > 0;
                }
            }
		}

        /// <summary>
        /// Beendet den Messvorgang und schließt
        /// alle Verbindungen
        /// </summary>
		private void Abort() {
			// Stops the interval sender, then removes every handler Init added; a new delegate
			// over the same method and target compares equal, so -= detaches the original one.
			// devItf itself stays assigned.
			if (sendIntervalThread != null && sendIntervalThread.IsAlive)
				sendIntervalThread.Abort();
			if (devItf == null)
				return;
			devItf.onBeginDiscover -= new EventHandler(OnBeginDiscover);
			devItf.onEndDiscover -= new EventHandler(OnEndDiscover);
			devItf.onDiscover -= new mxLaserDevice.DiscoverEventHandler(OnDiscover);
			devItf.onIdentification -= new mxLaserDevice.DiscoverEventHandler(OnIdentification);
			devItf.onMonitor -= new mxLaserDevice.MonitorEventHandler(OnMonitor);
			devItf.onMessage -= new mxLaserDevice.MessageEventHandler(OnMessage);
			devItf.onData -= new mxLaserDevice.DataEventHandler(OnData);
			devItf.onKeyPressed -= new mxLaserDevice.KeyPressedEventHandler(OnKeyPressed);
			devItf.onDistance -= new mxLaserDevice.DoubleDataEventHandler(OnDistance);
			devItf.onInclination -= new mxLaserDevice.DoubleDataEventHandler(OnInclination);
			devItf.onTemperature -= new mxLaserDevice.DoubleDataEventHandler(OnTemperature);
			devItf.Abort();
		}

        /// <summary>
        /// Formular wird geschlossen
        /// </summary>
		private void LaserDevicesForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Without DoClose the close is cancelled and the form only hides, so LaserExecute or
			// the tray icon can show it again.
			if (!_doClose) {
				e.Cancel = true;
				Hide();
				return;
			}
			if (devItf != null) {
				// Devices flagged Is3DDisto are shut down before the interface is stopped.
				foreach (string portName in devItf.PortNames) {
					mxLaserDevice.DeviceItem di = devItf.Device(portName);
					if (di.Is3DDisto)
						di.ShutdownDisto3D();
				}
			}
			// Saving here passes reload false and confirm false, so no reload and no message box
			// run while closing.
			if (_saveSettingsOnClosing)
				SaveSettings(false, false);
			Abort();
		}

        /// <summary>
        /// Datensendung starten/stoppen
        /// </summary>
		private void btSend_Click(object sender, EventArgs e) {
			// A click starts a new sender when none is running and stops the running one
			// otherwise; SendInterval is read once at start and is -1 when the interval box is
			// off.
			if (sendIntervalThread == null || !sendIntervalThread.IsAlive) {
				sendIntervalThread = new SendIntervalThread(new mxLaserDevice.PortCommand(tbCommand.Text), SendInterval);
				sendIntervalThread.onPortCommand += new mxLaserDevice.PortCommandEventHandler(OnPortCommand);
				sendIntervalThread.onPortCommandBeginSend += new mxLaserDevice.PortCommandEventHandler(OnPortCommandBeginSend);
				sendIntervalThread.onPortCommandEndSend += new mxLaserDevice.PortCommandEventHandler(OnPortCommandEndSend);
				sendIntervalThread.Start();
			}
			else {
				sendIntervalThread.Abort();
			}
		}

        /// <summary>
        /// Protokolldaten löschen
        /// </summary>
		private void btDataClear_Click(object sender, EventArgs e) {
			// Tab 0 is the data tab; clearing it also drops the stored rows, so
			// InitializeProtocolView will not replay them.
			if (tcProtocol.SelectedIndex == 0) {
				protocolDataItems = null;
				lvProtocolData.Items.Clear();
			}
			else
				lvProtocolMessage.Items.Clear();
		}

        /// <summary>
        /// Gerät verbinden
        /// </summary>
		private void btConn_Click(object sender, EventArgs e) {
			try {
				// A manual connect cancels the pending auto-connect. btConn.Enabled stands for
				// exactly one selected row with a port, as set by lvDevices_SelectedIndexChanged
				// or Property.
				TAutoConnect.Enabled = false;
				if (btConn.Enabled) {
					ListView.SelectedListViewItemCollection c = lvDevices.SelectedItems;
					mxLaserDevice.DeviceItem di = devItf.Device(c[0].SubItems["device_port"].Text);
					if (di != null) {
						// Toggle switches the connection; for a device flagged Is3DDisto, the
						// commands held back in LoadSettings are added, skipping those already
						// listed.
						di.Toggle();
						if (di.Is3DDisto) {
							foreach (mxLaserSettings.Command commandItem in deviceSection.Commands) {
								if (commandItem.For3DDisto && !lbCommands.Items.Contains(commandItem)) {
									lbCommands.Items.Add(commandItem);
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				if (mxLaserSettings.Logger.IsErrorEnabled)
					mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

        /// <summary>
        /// Den Laser-Aufruf nach den Vorgaben aus
        /// Quellpalette 20 im Magic xpa durchführen.
        /// 
        /// Mögliche Werte von id:
        ///
        /// 1: Rechts/Links, Oben/Unten
        /// (Parameter param1, param2)
        ///
        /// 2: Rechts/Links, Oben/Unten, relativ
        /// (Parameter param1, param2)
        ///
        /// 3: 3D-Koordinate
        /// </summary>
        /// <param name="id">
        /// Typ des LeicaDisto-Laser-Aufrufs
        /// </param>
        /// <param name="param1">
        /// Parameter 1 für Typ 1 und 2
        /// </param>
        /// <param name="param2">
        /// Parameter 2 für Typ 1 und 2
        /// </param>
		[ComVisible(true)]
            public void CallLaserCommand(
                    int id,
                    string param1 = null,
                    string param2 = null
            )
            {
                // Ids 1 and 2 need two integer strings; null or non-numeric parameters send
                // nothing. Example: id 2 with "15" and "-3" sends "POSIT/R/15/-3", id 1 with the
                // same sends "POSIT/A/15/-3". Any id other than 1 to 3 is ignored.
                switch (id)
                {
                    case DISTOCMD_MOVE_ABSOLUTE:
                    case DISTOCMD_MOVE_RELATIVE:
                        int value1, value2;
                        if (
                                Int32.TryParse(param1, out value1) &&
                                Int32.TryParse(param2, out value2)
                        )
                        {
                            Send(new mxLaserDevice.PortCommand("POSIT/" + (id == DISTOCMD_MOVE_RELATIVE ? "R" : "A") + "/" + value1 + "/" + value2));
                        }
                        else
                            return;
                        break;
                    case DISTOCMD_MEASURE:
                        Send(new mxLaserDevice.PortCommand(mxLaserDevice.Disto3DCommands.cmdMeasureCoordinate));
                        break;
                    default:
                        return;
                }
            }

        /// <summary>
        /// Senden von Bytes an das Gerät
        /// </summary>
		public void Send(mxLaserDevice.PortCommand cmd) {
			// Nothing is sent before Init. With exactly one listed device the command goes to it
			// whether selected or not; otherwise it goes to each selected row, and to none if
			// nothing is selected.
			if (devItf == null)
				return;
			if (lvDevices.Items.Count == 1)
			{
				var item = lvDevices.Items[0];
				if (item.SubItems["device_port"] != null)
				{
					devItf.Send(item.SubItems["device_port"].Text, cmd);
				}
			}
			else
			{
				foreach (ListViewItem item in lvDevices.SelectedItems)
				{
					if (item.SubItems["device_port"] != null)
					{
						devItf.Send(item.SubItems["device_port"].Text, cmd);
					}
				}
			}
		}

        /// <summary>
        /// Callback-Handler für PortCommandThread.onPortCommand
        /// </summary>
		private void OnPortCommand(object sender, mxLaserDevice.PortCommandEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.PortCommandEventHandler method = new mxLaserDevice.PortCommandEventHandler(OnPortCommand);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// Called by the interval sender for each send; the command is routed through Send on
			// the UI thread.
			if (mxLaserSettings.Logger.IsDebugEnabled)
				mxLaserSettings.Logger.L.Debug("Invoke command send '" + e.Cmd.cmd + "'.");
			Send(e.Cmd);
		}

        /// <summary>
        /// Callback-Handler für Beginn des Sendens
        /// </summary>
		private void OnPortCommandBeginSend(object sender, mxLaserDevice.PortCommandEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.PortCommandEventHandler method = new mxLaserDevice.PortCommandEventHandler(OnPortCommandBeginSend);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			// While sending, the button offers stop and the interval setting is locked until
			// OnPortCommandEndSend.
			btSend.Text = resources.SEND_STOP;
			cbSendInterval.Enabled = false;
			statusBar.Visible = true;
		}

        /// <summary>
        /// Callback-Handler für Ende des Sendens
        /// </summary>
		private void OnPortCommandEndSend(object sender, mxLaserDevice.PortCommandEventArgs e) {
			if (InvokeRequired) {
				mxLaserDevice.PortCommandEventHandler method = new mxLaserDevice.PortCommandEventHandler(OnPortCommandEndSend);
				this.Invoke(method, new object[] { sender, e });
				return;
			}
			btSend.Text = resources.SEND_START;
			cbSendInterval.Enabled = true;
			statusBar.Visible = false;
		}

		/// <summary>
		/// Holds the last computed interval; the getter recomputes it on every read.
		/// </summary>
		decimal _sendInterval = -1;

        /// <summary>
        /// Ergibt das Kommandosendeintervall in
        /// Millisekunden. Mit diesem Zeitwert werden
        /// die Kommandos an die Geräte gesendet.
        /// 
        /// Mindestwert sind 2 Sekunden, da die Datensendung
        /// bei der LDM2 und der LDM2 Lite unterschiedlich
        /// initialisiert wird.
        /// </summary>
        /// <returns>
        /// Kommandosendeintervall im Millisekunden oder
        /// -1, wenn nicht aktiviert
        /// </returns>
        private decimal SendInterval {
            get {
                // The interval is ((hours * 60 + minutes) * 60 + seconds) * 1000 ms: 0 h, 1 min
                // and 4 s give 64 s, so 64000. A result under 2000 ms is raised to 2000, and an
                // exception while computing yields -1.
                _sendInterval = -1;
                if (cbSendInterval.Checked) {
                    try {
                        _sendInterval = (nudH.Value * 60 + nudM.Value) * 60 + nudS.Value;
                        _sendInterval = _sendInterval * 1000;
                        if (_sendInterval < 2000) {
                            nudS.Value = 2;
                            _sendInterval = 2000;
                        }
                    }
                    catch (Exception e) {
                        if (mxLaserSettings.Logger.IsErrorEnabled)
                            mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                        _sendInterval = -1;
                    }
                }
                return _sendInterval;
            }
        }

        /// <summary>
        /// Behandelt Windows-Aufrufe, die
        /// normalerweise nicht im Managed-Bereich landen
        /// </summary>
        [System.Security.Permissions.PermissionSet(
                System.Security.Permissions.SecurityAction.Demand,
                Name = "FullTrust"
        )]
        protected override void WndProc(ref Message m) {
            // Only a standalone form tracks application activation; the base WndProc still handles
            // every message.
            if (_standalone) {
                switch (m.Msg) {
                    case WM_ACTIVATEAPP:
                        // A nonzero wParam means the application is being activated, so Active
                        // becomes true and keystroke sending stops; losing activation enables it
                        // again.
                        Active = (int)m.WParam != 0;
                        Invalidate();
                        break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Checkbox für Autoconnect wurde umgeschaltet
        /// </summary>
        private void cbAutoconnect_CheckedChanged(object sender, EventArgs e) {
            AutoConnectDevices();
        }

        /// <summary>
        /// Checkbox für KeyTransfer wurde umgeschaltet
        /// </summary>
        private void cbTransfer_CheckedChanged(object sender, EventArgs e) {
            if (devItf == null)
                return;
            // Without an interface the change is not passed on, and Init does not copy the
            // checkbox state later.
            devItf.EnableSendKey = cbTransfer.Checked;
        }

        /// <summary>
        /// Formular aktiviert
        /// </summary>
		private void LaserDevicesForm_Activated(object sender, EventArgs e) {
			Active = true;
		}

        /// <summary>
        /// Formular nicht mehr aktiviert
        /// </summary>
		private void LaserDevicesForm_Deactivate(object sender, EventArgs e) {
			Active = false;
		}

		/// <summary>
        /// Selektierung des Geräts hat sich geändert
        /// </summary>
		private void lvDevices_SelectedIndexChanged(object sender, EventArgs e) {
			ListView.SelectedListViewItemCollection c = lvDevices.SelectedItems;
			// The connect button needs exactly one selected row carrying a port and a device the
			// interface knows; its text then offers disconnect or connect.
			btConn.Enabled = c != null && c.Count == 1 && c[0].SubItems.ContainsKey("device_port");
			if (btConn.Enabled) {
				mxLaserDevice.DeviceItem di = devItf.Device(c[0].SubItems["device_port"].Text);
				if (di != null)
					btConn.Text = di.IsOpen ? resources.DEVICE_DISCONNECT : resources.DEVICE_CONNECT;
				else
					btConn.Enabled = false;
			}
		}

		/// <summary>
        /// Tastenkonfiguration entfernen
        /// </summary>
		private void btDelLayoutKey_Click(object sender, EventArgs e) {
			if (lbLayout.SelectedIndex >= 0)
				lbLayout.Items.RemoveAt(lbLayout.SelectedIndex);
		}

		/// <summary>
        /// Tastenkonfiguration hinzufügen
        /// </summary>
		private void btAddLayoutKey_Click(object sender, EventArgs e) {
			// The chosen element is appended, then moved just below the selection by shifting
			// later items down. Example: [A, B, C] with A selected and X added becomes [A, B, C,
			// X], then [A, X, B, C]. The same element may be added more than once.
			if (lbLayoutElement.SelectedIndex >= 0) {
				this.lbLayout.Items.Add(lbLayoutElement.Items[lbLayoutElement.SelectedIndex]);
				if (lbLayout.SelectedIndex >= 0 && lbLayout.Items.Count - 1 != lbLayout.SelectedIndex) {
					object obj = lbLayout.Items[lbLayout.Items.Count - 1];
					for (int i = lbLayout.Items.Count - 1; i > lbLayout.SelectedIndex + 1; i--) {
						lbLayout.Items[i] = lbLayout.Items[i - 1];
					}
					lbLayout.Items[lbLayout.SelectedIndex + 1] = obj;
				}
			}
		}

		/// <summary>
        /// Tastenkonfiguration nach oben schieben
        /// </summary>
		private void btUpLayoutKey_Click(object sender, EventArgs e) {
			// Swaps the selected key with its upper neighbour and keeps it selected; the first
			// item or no selection does nothing.
			if (lbLayout.SelectedIndex > 0) {
				object obj = lbLayout.Items[lbLayout.SelectedIndex - 1];
				lbLayout.Items[lbLayout.SelectedIndex - 1] = lbLayout.Items[lbLayout.SelectedIndex];
				lbLayout.Items[lbLayout.SelectedIndex] = obj;
				lbLayout.SelectedIndex = lbLayout.SelectedIndex - 1;
			}
		}

		/// <summary>
        /// Tastenkonfiguration nach unten schieben
        /// </summary>
		private void btDownLayoutKey_Click(object sender, EventArgs e) {
			// Mirror of the upward move; the last item stays where it is.
			if (lbLayout.SelectedIndex >= 0 && lbLayout.SelectedIndex + 1 < lbLayout.Items.Count) {
				object obj = lbLayout.Items[lbLayout.SelectedIndex + 1];
				lbLayout.Items[lbLayout.SelectedIndex + 1] = lbLayout.Items[lbLayout.SelectedIndex];
				lbLayout.Items[lbLayout.SelectedIndex] = obj;
				lbLayout.SelectedIndex = lbLayout.SelectedIndex + 1;
			}
		}

		/// <summary>
        /// Änderung der Ansicht der Geräte-Listview
        /// </summary>
		private void cbLVType_SelectedIndexChanged(object sender, EventArgs e) {
			// 0 shows details with all columns, 1 large icons from ilDevicesLarge; other indices
			// leave the view unchanged.
			switch ((sender as ComboBox).SelectedIndex) {
				case 0:
					lvDevices.View = View.Details;
					break;
				case 1:
					lvDevices.View = View.LargeIcon;
					break;
			}
		}

        /// <summary>
        /// Einstellungen in der app.config speichern. Die Einstellungen werden
        /// danach neu geladen, wenn reload = true
        /// </summary>
        /// <param name="reload">
        /// Einstellungen neu laden
        /// </param>
        /// <param name="confirm">
        /// Bestätigungsmeldung am Ende
        /// </param>
		private void SaveSettings(
			bool reload,
			bool confirm
		) {
            lock (saveSettings_lock)
            {
                try
                {
                    // All values go into the configuration object from
                    // mxLaserSettings.Settings.Config, not into the loaded sections, and are
                    // persisted by Settings.Save below.
                    System.Configuration.Configuration config = mxLaserSettings.Settings.Config;
                    (config.Sections["baseSettings"] as mxLaserSettings.BaseSection).Base["enable_autoconnect"].Value = Convert.ToString(cbAutoconnect.Checked);
                    (config.Sections["baseSettings"] as mxLaserSettings.BaseSection).Base["enable_sendkey"].Value = Convert.ToString(cbTransfer.Checked);
                    (config.Sections["baseSettings"] as mxLaserSettings.BaseSection).Base["enable_protocol_data"].Value = Convert.ToString(cbProtocolData.Checked);
                    (config.Sections["baseSettings"] as mxLaserSettings.BaseSection).Base["unit"].Value = cbUnit.Text;
                    (config.Sections["deviceSettings"] as mxLaserSettings.DeviceSection).PortNamesPreferred.Clear();
                    // Preferred ports are rebuilt: the port names known to the device interface
                    // come first, then the list box entries.
                    if (devItf != null)
                    {
                        (config.Sections["deviceSettings"] as mxLaserSettings.DeviceSection).PortNamesPreferred.Add(devItf.PortNames);
                    }
                    foreach (mxLaserSettings.PortName portName in lbPortNamesPreferred.Items)
                        (config.Sections["deviceSettings"] as mxLaserSettings.DeviceSection).PortNamesPreferred.Add(new string[] { portName.Name });
                    // Sendkey layouts aktualisieren
                    List<string> sendkey_layout_keys = new List<string>();
                    // Layouts in the combo but not in the configuration are added, then
                    // configuration layouts whose key is not in the combo are removed, iterating
                    // backwards so RemoveAt skips no entry.
                    for (int i = 0; i < cbSendKeyLayout.Items.Count; i++)
                    {
                        if (!(config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts.ContainsKey((cbSendKeyLayout.Items[i] as mxLaserSettings.SendKeyLayout).Key))
                            (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts.Add(cbSendKeyLayout.Items[i] as mxLaserSettings.SendKeyLayout);
                        sendkey_layout_keys.Add((cbSendKeyLayout.Items[i] as mxLaserSettings.SendKeyLayout).Key);
                    }
                    for (int i = (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts.Count - 1; i >= 0; i--)
                    {
                        if (!sendkey_layout_keys.Contains((config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts[i].Key))
                            (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts.RemoveAt(i);
                    }
                    // The selected layout becomes active and its keys are rewritten from lbLayout
                    // with numeric keys starting at "10": three entries are stored as "10", "11"
                    // and "12". Descriptors get type 1, buttons type 2, existing key elements keep
                    // their type, and other items are skipped without using a number.
                    if (cbSendKeyLayout.SelectedItem != null)
                    {
                        string key = (cbSendKeyLayout.SelectedItem as mxLaserSettings.SendKeyLayout).Key;
                        (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Active = key;
                        (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts[key].Keys.Clear();
                        int cnt = 10;
                        for (int i = 0; i < lbLayout.Items.Count; i++)
                        {
                            string value = null;
                            int type = -1;
                            if (lbLayout.Items[i] is mxLaserSettings.SendKeyDescriptor)
                            {
                                value = (lbLayout.Items[i] as mxLaserSettings.SendKeyDescriptor).Key;
                                type = 1;
                            }
                            else if (lbLayout.Items[i] is mxLaserSettings.SendKeyButton)
                            {
                                value = (lbLayout.Items[i] as mxLaserSettings.SendKeyButton).Key;
                                type = 2;
                            }
                            else if (lbLayout.Items[i] is mxLaserSettings.SendKeyKeyElement)
                            {
                                value = (lbLayout.Items[i] as mxLaserSettings.SendKeyKeyElement).Value;
                                type = (lbLayout.Items[i] as mxLaserSettings.SendKeyKeyElement).Type;
                            }
                            if (type != -1 && value != null)
                            {
                                (config.Sections["sendKeySettings"] as mxLaserSettings.SendKeySection).Layouts[key].Keys[Convert.ToString(cnt)] = new mxLaserSettings.SendKeyKeyElement(
                                            Convert.ToString(cnt),
                                            type,
                                            value
                                    );
                                cnt++;
                            }
                        }
                        // Protokoll layouts aktualisieren
                        List<string> protocol_layout_keys = new List<string>();
                        // The protocol layouts are synchronised the same way; this happens only
                        // when a send-key layout is selected, and a missing protocol selection
                        // throws into the catch below.
                        for (int i = 0; i < cbProtocolLayout.Items.Count; i++)
                        {
                            if (!(config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts.ContainsKey((cbProtocolLayout.Items[i] as mxLaserSettings.ProtocolLayout).Key))
                                (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts.Add(cbProtocolLayout.Items[i] as mxLaserSettings.ProtocolLayout);
                            protocol_layout_keys.Add((cbProtocolLayout.Items[i] as mxLaserSettings.ProtocolLayout).Key);
                        }
                        for (int i = (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts.Count - 1; i >= 0; i--)
                        {
                            if (!protocol_layout_keys.Contains((config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts[i].Key))
                                (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts.RemoveAt(i);
                        }
                        key = (cbProtocolLayout.SelectedItem as mxLaserSettings.ProtocolLayout).Key;
                        (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Active = key;
                        (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts[key].Columns.Clear();
                        // Columns are renumbered from "10" like the keys; entries with a null
                        // value are skipped without using a number.
                        cnt = 10;
                        for (int i = 0; i < lbProtocolColumns.Items.Count; i++)
                        {
                            string value = (lbProtocolColumns.Items[i] as mxLaserSettings.ProtocolColumnElement).Value;
                            string column_key = Convert.ToString(cnt);
                            if (value != null)
                            {
                                (config.Sections["protocolSettings"] as mxLaserSettings.ProtocolSection).Layouts[key].Columns[column_key] = new mxLaserSettings.ProtocolColumnElement(
                                           column_key,
                                           value
                                    );
                                cnt++;
                            }
                        }
                    }
                    // Save returns a code and a text; with confirm, anything other than "100" in
                    // the first element is shown as an error with both parts, and "100" as
                    // success.
                    string[] err = mxLaserSettings.Settings.Save(config);
                    if (confirm)
                    {
                        if (!err[0].Equals("100"))
                            MessageBox.Show(
                                string.Format(resources.ERROR_SAVE_SETTINGS, err[0] + " " + err[1]),
                                resources.SAVE_SETTINGS,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                            );
                        else
                            MessageBox.Show(
                                resources.INFO_SAVE_SETTINGS,
                                resources.SAVE_SETTINGS,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information
                            );
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(
                            string.Format(resources.ERROR_SAVE_SETTINGS, e.Message),
                            resources.SAVE_SETTINGS,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                    );
                    if (mxLaserSettings.Logger.IsErrorEnabled)
                        mxLaserSettings.Logger.L.Error("Could not save settings!", e);
                }
            }
            // The reload runs after the lock is released and fills all controls again from the
            // settings.
            if (reload)
                InitializeUserSettings();
		}

        private static string saveSettings_lock = "SaveSettings";
		
		/// <summary>
		/// Änderung der Einstellungen übernehmen
		/// </summary>
		private void btApplySettings_Click(object sender, EventArgs e) {
			SaveSettings(true, true);
		}

		/// <summary>
		/// Neue Konfiguration hinzufügen
		/// </summary>
		private void btAddConfig_Click(object sender, EventArgs e) {
			string value = resources.SETTINGS_KEYBOARD_LAYOUT;
			if (mxLASER.InputBox.Execute(resources.SETTINGS_NEW_CONFIG, resources.NAME, ref value) == DialogResult.OK) {
				string new_layout = null;
				// The first free key from "sendkeyLayout1" to "sendkeyLayout100" is used: with 1
				// and 2 taken, the new layout gets "sendkeyLayout3"; when all 100 are taken,
				// nothing is added. The entered text becomes the description.
				for (int i = 1; i <= 100; i++) {
					bool found = false;
					for (int j = 0; j < cbSendKeyLayout.Items.Count; j++) {
						if ((cbSendKeyLayout.Items[j] as mxLaserSettings.SendKeyLayout).Key.Equals("sendkeyLayout" + i)) {
							found = true;
							break;
						}
					}
					if (!found) {
						new_layout = "sendkeyLayout" + i;
						break;
					}
				}
				if (new_layout != null) {
					var itemConfig = new mxLaserSettings.SendKeyLayout(new_layout, value);
					// Selecting the new entry refills lbLayout from it through the selection
					// handler.
					cbSendKeyLayout.SelectedIndex = cbSendKeyLayout.Items.Add(itemConfig);
				}
			}
		}

		/// <summary>
		/// Konfiguration entfernen
		/// </summary>
		private void btRemoveSendKeyLayout_Click(object sender, EventArgs e) {
			if (cbSendKeyLayout.SelectedIndex < 0)
				return;
			// After removal the first remaining layout is selected; the configuration changes only
			// when settings are applied.
			cbSendKeyLayout.Items.RemoveAt(cbSendKeyLayout.SelectedIndex);
			if (cbSendKeyLayout.Items.Count > 0)
				cbSendKeyLayout.SelectedIndex = 0;
		}

		/// <summary>
		/// Formular geschlossen
		/// </summary>
		private void LaserDevicesForm_FormClosed(object sender, FormClosedEventArgs e) {
			// Disposes the tray icon and stops the device interface; Abort may already have run in
			// FormClosing.
			ClearApplicationSettings();
			Abort();
		}

		private void ClearApplicationSettings() {
			if (trayicon != null) {
				trayicon.Visible = false;
				trayicon.Dispose();
			}
		}

		/// <summary>
		/// Darstellung des Formulars im Kontext mit Magic xpa
		/// </summary>
		[ComVisible(true)]
		public void LaserExecute(bool saveSettingsOnClosing) {
			// When hidden, the form is shown modally with the given save flag; when visible, it
			// closes or only hides depending on DoClose.
			if (!this.Visible) {
				_saveSettingsOnClosing = saveSettingsOnClosing;
				ShowDialog();
			}
			else {
				if (DoClose)
					Close();
				else
					this.Hide();
			}
		}

		/// <summary>
		/// Befehl hinzufügen
		/// </summary>
		private void btCommandAdd_Click(object sender, EventArgs e) {
			if (lbCommands.SelectedIndex < 0)
				return;
			try {
				mxLaserSettings.Command command = lbCommands.SelectedItem as mxLaserSettings.Command;
				// A command flagged For3DDisto replaces the text: a parametrized one keeps the
				// part before the first "/" and, for POSIT, appends rotation mode and both angles,
				// e.g. absolute with 30 and -10 gives "POSIT/A/30/-10"; others use the key as it
				// is.
				if (command.For3DDisto) {
					tbCommand.Text = "";
					if (command.Parametrized) {
						string ccmd = command.Key.Substring(0, command.Key.IndexOf('/'));
						switch(ccmd) {
							case "POSIT":
								ccmd = ccmd + "/" + (rbRotAbsolute.Checked ? "A" : "R") + "/" + Convert.ToString(nudAngleHorizontal.Value) + "/" + Convert.ToString(nudAngleVertical.Value);
								break;
						}
						tbCommand.Text = ccmd;
					}
					else {
						tbCommand.Text = command.Key;
					}
				}
				else {
					// Other commands are appended with the configured delimiter between them: with
					// ";" and text "A", adding key "B" gives "A;B". An empty box receives just the
					// key, and text already ending in the delimiter gets no second one.
					string delim = baseSection.Send["delimiter"].Value;
					string txt = tbCommand.Text;
					string[] cmds = txt.Split(delim.ToCharArray());
					if (cmds.Length >= 1 && txt.Length > 0 && txt[txt.Length - 1] != delim[0]) {
						tbCommand.Text += delim;
					}
					tbCommand.Text += command.Key;
				}

			}
			catch (Exception ex) {
				// A parametrized key without "/" or a missing setting throws and is only logged.
				if (mxLaserSettings.Logger.IsErrorEnabled)
					mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Bevorzugte COM-Schnittstelle in der Liste hinzufügen
		/// </summary>
		private void btComAdd_Click(object sender, EventArgs e) {
			// Adds a typed port name unless the favourites already hold one with the same name,
			// compared case-sensitively.
			string value = resources.SETTINGS_PREFERRED_COM;
			if (mxLASER.InputBox.Execute(resources.SETTINGS_NEW_COM, resources.NAME, ref value) == DialogResult.OK) {
				bool found = false;
				foreach (mxLaserSettings.PortName item in lbPortNamesPreferred.Items) {
					if (item.Name.Equals(value)) {
						found = true;
						break;
					}
				}
				if (!found) {
					lbPortNamesPreferred.Items.Add(new mxLaserSettings.PortName(value));
				}
			}
		}

		/// <summary>
		/// Bevorzugte COM-Schnittstelle in der Liste löschen
		/// </summary>
		private void btComDel_Click(object sender, EventArgs e) {
			if (lbPortNamesPreferred.SelectedIndex < 0)
				return;
			lbPortNamesPreferred.Items.RemoveAt(lbPortNamesPreferred.SelectedIndex);
		}

		/// <summary>
		/// Systemschnittstelle in der Liste der bevorzugten vorhandenen hinzufügen
		/// </summary>
		private void btComAppend_Click(object sender, EventArgs e) {
			if (lbPortNamesSystem.SelectedIndex < 0)
				return;
			// Copies the selected system port into the favourites unless a favourite with the same
			// name, compared case-sensitively, already exists.
			string value = (string) lbPortNamesSystem.Items[lbPortNamesSystem.SelectedIndex];
			bool found = false;
			foreach (mxLaserSettings.PortName item in lbPortNamesPreferred.Items) {
				if (item.Name.Equals(value)) {
					found = true;
					break;
				}
			}
			if (!found) {
				lbPortNamesPreferred.Items.Add(new mxLaserSettings.PortName(value));
			}
		}

		/// <summary>
		/// Systemschnittstelle neu auslesen
		/// </summary>
		private void btComSystemRefresh_Click(object sender, EventArgs e) {
			LoadSystemSettings();
		}

        /// <summary>
        /// Änderung der Selektierung der Geräteliste
        /// </summary>
        private void lvDevices_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A row's checkbox enables or disables that device in the interface; rows without a
            // port and unknown devices are ignored.
            if (devItf == null)
                return;
            ListViewItem item = e.Item;
            if (item.SubItems.ContainsKey("device_port"))
            {
                mxLaserDevice.DeviceItem di = devItf.Device(item.SubItems["device_port"].Text);
                if (di != null)
                    di.Enabled = item.Checked;
            }
        }

		private void TrayIconDoubleClick(object sender, EventArgs e) {
			// Invoke runs the double-click handling on the form's thread with the form wrapped in
			// the event arguments.
			this.Invoke(new TrayiconMenuItemEventHandler(ViewDoubleClick), new object[] { sender, new TrayiconMenuItemEventArgs(this) });
		}

		private static void ViewClick(object sender, TrayiconMenuItemEventArgs e) {
			// The menu item toggles visibility; showing also raises and activates the form.
			if (!e.Form.Visible) {
				e.Form.Show();
				e.Form.BringToFront();
				e.Form.Activate();
			}
			else
				e.Form.Hide();
		}

		/// <summary>
		/// A double-click always shows, raises and activates the form and never hides it.
		/// </summary>
		private static void ViewDoubleClick(object sender, TrayiconMenuItemEventArgs e) {
			if (!e.Form.Visible) {
				e.Form.Show();
			}
			e.Form.BringToFront();
			e.Form.Activate();
		}

		private static void ExitClick(object sender, TrayiconMenuItemEventArgs e) {
			((LaserDevicesForm)e.Form).DoClose = true;
			if (mxLaserSettings.ApplicationSettings.Standalone)
				Application.Exit();
		}

		private void LaserDevicesForm_VisibleChanged(object sender, EventArgs e) {
			if (trayicon != null) {
				Form form = (Form) sender;
				if (form.Visible) {
					// The view item's caption follows visibility: the hide text while shown, the
					// show text while hidden.
					trayicon.ContextMenu.MenuItems["mi_ti_view"].Text = resources.MI_HIDE;
				}
				else {
					trayicon.ContextMenu.MenuItems["mi_ti_view"].Text = resources.MI_SHOW;					
				}
			}
		}

		/// <summary>
		/// Auswahl eines Protokoll-Layouts
		/// </summary>
		private void cbProtocolLayout_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				ComboBox lb = (ComboBox)sender;
				// Same temporary switch of Active as for send-key layouts: the selected layout's
				// columns are read and the previous active key is restored.
				string key = protocolSection.Active;
				protocolSection.Active = (lb.SelectedItem as mxLaserSettings.ProtocolLayout).Key;
				lbProtocolColumns.Items.Clear();
				for (int j = 0; j < protocolSection.Layout.Columns.Count; j++)
					lbProtocolColumns.Items.Add(protocolSection.Layout.Columns[j]);
				protocolSection.Active = key;
			}
			catch (Exception ex) {
				if (mxLaserSettings.Logger.IsErrorEnabled)
					mxLaserSettings.Logger.L.Error(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Neues Protokoll-Layout hinzufügen
		/// </summary>
		private void btAddProtocolLayout_Click(object sender, EventArgs e) {
			string value = resources.SETTINGS_PROTOCOL_LAYOUT;
			if (mxLASER.InputBox.Execute(resources.SETTINGS_PROTOCOL_NEW, resources.NAME, ref value) == DialogResult.OK) {
				string new_layout = null;
				// The first free key from "protocolLayout1" to "protocolLayout100" is used, e.g.
				// "protocolLayout2" when only 1 is taken; with all taken nothing is added.
				for (int i = 1; i <= 100; i++) {
					bool found = false;
					for (int j = 0; j < cbProtocolLayout.Items.Count; j++) {
						if ((cbProtocolLayout.Items[j] as mxLaserSettings.ProtocolLayout).Key.Equals("protocolLayout" + i)) {
							found = true;
							break;
						}
					}
					if (!found) {
						new_layout = "protocolLayout" + i;
						break;
					}
				}
				if (new_layout != null) {
					var itemConfig = new mxLaserSettings.ProtocolLayout(new_layout, value);
					cbProtocolLayout.SelectedIndex = cbProtocolLayout.Items.Add(itemConfig);
				}
			}
		}

		/// <summary>
		/// Konfiguration entfernen
		/// </summary>
		private void btRemoveProtocolLayout_Click(object sender, EventArgs e) {
			if (cbProtocolLayout.SelectedIndex < 0)
				return;
			cbProtocolLayout.Items.RemoveAt(cbProtocolLayout.SelectedIndex);
			if (cbProtocolLayout.Items.Count > 0)
				cbProtocolLayout.SelectedIndex = 0;
		}

		/// <summary>
		/// Klick auf Button zum Hinzufügen von Spalten ins Protokoll
		/// </summary>
		private void btAddProtocolColumn_Click(object sender, EventArgs e) {
			if (lbProtocolColumnDescriptors.SelectedIndex >= 0) {
				mxLaserSettings.ProtocolDescriptor desc = lbProtocolColumnDescriptors.Items[lbProtocolColumnDescriptors.SelectedIndex] as mxLaserSettings.ProtocolDescriptor;
				// A descriptor already present as a column is not added again; otherwise the new
				// column is placed just below the selection, as in btAddLayoutKey_Click.
				bool found = false;
				for (int i = 0; i < lbProtocolColumns.Items.Count; i++) {
					if ((lbProtocolColumns.Items[i] as mxLaserSettings.ProtocolColumnElement).Value.Equals(desc.Key)) {
						found = true;
						break;
					}
				}
				if (found)
					return;
				// The element key stays empty here; SaveSettings assigns the numeric keys.
				this.lbProtocolColumns.Items.Add(new mxLaserSettings.ProtocolColumnElement("", desc.Key));
				if (lbProtocolColumns.SelectedIndex >= 0 && lbProtocolColumns.Items.Count - 1 != lbProtocolColumns.SelectedIndex) {
					object obj = lbProtocolColumns.Items[lbProtocolColumns.Items.Count - 1];
					for (int i = lbProtocolColumns.Items.Count - 1; i > lbProtocolColumns.SelectedIndex + 1; i--) {
						lbProtocolColumns.Items[i] = lbProtocolColumns.Items[i - 1];
					}
					lbProtocolColumns.Items[lbProtocolColumns.SelectedIndex + 1] = obj;
				}
			}
		}

		/// <summary>
		/// Entfernt die aktuelle gewählte Spalte
		/// </summary>
		private void btRemoveProtocolColumn_Click(object sender, EventArgs e) {
			ListBox lb = lbProtocolColumns;
			if (lb.SelectedIndex >= 0)
                lb.Items.RemoveAt(lb.SelectedIndex);
		}

		/// <summary>
		/// Spalte eine Position nach oben schieben
		/// </summary>
		private void btUpProtocolColumns_Click(object sender, EventArgs e) {
			ListBox lb = lbProtocolColumns;
			// Same neighbour swap as for layout keys, applied to the protocol columns.
			if (lb.SelectedIndex > 0) {
				object obj = lb.Items[lb.SelectedIndex - 1];
				lb.Items[lb.SelectedIndex - 1] = lb.Items[lb.SelectedIndex];
				lb.Items[lb.SelectedIndex] = obj;
				lb.SelectedIndex = lb.SelectedIndex - 1;
			}
		}

		/// <summary>
		/// Spalte eine Position nach unten schieben
		/// </summary>
		private void btDownProtocolColumns_Click(object sender, EventArgs e) {
			ListBox lb = lbProtocolColumns;
			if (lb.SelectedIndex >= 0 && lb.SelectedIndex + 1 < lb.Items.Count) {
				object obj = lb.Items[lb.SelectedIndex + 1];
				lb.Items[lb.SelectedIndex + 1] = lb.Items[lb.SelectedIndex];
				lb.Items[lb.SelectedIndex] = obj;
				lb.SelectedIndex = lb.SelectedIndex + 1;
			}
		}

		/// <summary>
		/// Doppelklick auf einen Befehl übernimmt ihn
		/// </summary>
		private void lbCommands_DoubleClick(object sender, EventArgs e) {
			btCommandAdd_Click(sender, e);
		}

		/// <summary>
		/// Die aktuelle Protokolltabelle speichern
		/// </summary>
		private void btProtocolSave_Click(object sender, EventArgs e) {
			// Saves whichever protocol tab is shown: tab 0 the data list, otherwise the message
			// list.
			if (tcProtocol.SelectedIndex == 0)
				SaveProtocolView(lvProtocolData, resources.PROTOCOL_DATA_FILENAME, resources.PROTOCOL_DATA_TITLE);
			else
				SaveProtocolView(lvProtocolMessage, resources.PROTOCOL_MESSAGE_FILENAME, resources.PROTOCOL_MESSAGE_TITLE);
		}

		/// <summary>
		/// Set by Property whenever a device's connection image changes; LaserReconnect toggles the
		/// last disconnected device and LaserDisconnect closes the last connected one.
		/// </summary>
		string lastDisconnectedPort = "";
		string lastConnectedPort = "";

		[ComVisible(true)]
		public void LaserReconnect() {
			if (!string.IsNullOrEmpty(lastDisconnectedPort)) {
				mxLaserDevice.DeviceItem di = devItf.Device(lastDisconnectedPort);
				if (di != null) {
					di.Toggle();
				}
			}
		}

		[ComVisible(true)]
		public void LaserDisconnect() {
			if (!string.IsNullOrEmpty(lastConnectedPort)) {
				mxLaserDevice.DeviceItem di = devItf.Device(lastConnectedPort);
				if (di != null) {
					di.Close();
				}
			}
		}
		
		[ComVisible(true)]
		public void getLaserInfo(string portName, out string deviceName, out string deviceType, out bool connected) {
			// Unknown ports return empty name and type and connected false.
			deviceType = "";
			deviceName = "";
			connected = false;
			mxLaserDevice.DeviceItem di = devItf.Device(portName);
			if (di != null) {
				deviceType = di.DeviceType;
				deviceName = di.DeviceName;
				connected = di.IsOpen;
			}
		}

		[ComVisible(true)]
		public string[] getLaserPortNames() {
			return devItf.PortNames;
		}

		private void TAutoConnect_Tick(object sender, EventArgs e) {
			// Waits while a search runs; then the timer stops for good and, if exactly one device
			// was found, selects it and connects it through btConn_Click. The designer leaves
			// Interval at its 100 ms default.
			if (SearchingLaser)
				return;
            TAutoConnect.Enabled = false;
            if (lvDevices.Items.Count == 1)
            {
                lvDevices.Items[0].Selected = true;
                btConn_Click(btConn, new EventArgs());
            }
		}

		private void btOK_Click(object sender, EventArgs e) {
			Close();
		}

		private void BBeenden_Click(object sender, EventArgs e) {
			// Only standalone mode exits here; the button's DialogResult OK still ends a modal
			// ShowDialog, which then runs FormClosing and hides the form when DoClose is false.
			if (mxLaserSettings.ApplicationSettings.Standalone) {
				DoClose = true;
				Application.Exit();
			}
		}

		private void cbUnit_SelectedIndexChanged(object sender, EventArgs e) {
			// The factors are relative to cm at 1.0: mm is ten times and m one hundredth; other
			// indices leave DeviceInterface.UnitFactor unchanged.
			switch (cbUnit.SelectedIndex) {
				case 0:
					// mm
					mxLaserDevice.DeviceInterface.UnitFactor = 10.0;
					break;
				case 1:
					// cm
					mxLaserDevice.DeviceInterface.UnitFactor = 1.0;
					break;
				case 2:
					// m
					mxLaserDevice.DeviceInterface.UnitFactor = 0.01;
					break;
			}
		}

		private void tabPage2_Click(object sender, EventArgs e) {
		}

		private void tpSettings_Click(object sender, EventArgs e) {
		}

		private void statusBar_Click(object sender, EventArgs e) {
		}

		private void lbCommands_SelectedValueChanged(object sender, EventArgs e) {
			mxLaserSettings.Command command = (mxLaserSettings.Command) lbCommands.SelectedItem;
			if (command != null && command.For3DDisto && command.Parametrized) {
				// Angle and mode inputs are enabled for a parametrized command flagged For3DDisto
				// whose key starts with "POSIT/"; the designer limits the angles to ±180
				// horizontally and ±128 vertically.
				switch (command.Key.Substring(0, command.Key.IndexOf('/'))) {
					case "POSIT":
						rbRotAbsolute.Enabled = true;
						rbRotRelative.Enabled = true;
						nudAngleHorizontal.Enabled = true;
						nudAngleVertical.Enabled = true;
						break;
				}
			}
			else {
				rbRotAbsolute.Enabled = false;
				rbRotRelative.Enabled = false;
				nudAngleHorizontal.Enabled = false;
				nudAngleVertical.Enabled = false;
			}
		}

		private void button1_Click(object sender, EventArgs e) {
			if (mxLaserDevice.MSStackInterface.dllMicrosoftStackAvailable()) {
				if (mxLaserDevice.MSStackInterface.dllSearchLaser(1)) {
					MessageBox.Show("schnell gefunden!");
				} else if (mxLaserDevice.MSStackInterface.dllSearchLaser(0x0A)) {
					MessageBox.Show("langsam gefunden!");
				} else {
					mxLaserDevice.MSStackInterface.dllShowBluetoothDialog();
					mxLaserDevice.MSStackInterface.dllConnectCOMPort();
					if (mxLaserDevice.MSStackInterface.dllSearchLaser(0x05)) {
						MessageBox.Show("intensiv gefunden!");
					}
				}
			}
		}

		private void btStart3DDistoApp_Click(object sender, EventArgs e) {
			// Nothing is started while a process with the control application's name is already
			// running.
			if (System.Diagnostics.Process.GetProcessesByName("Leica3DD.Program.Main").Length > 0) {
				MessageBox.Show("Es ist bereits eine Instanz der Leica 3D Disto Steueranwendung gestartet.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// When the path is missing, the user may pick the executable; the choice replaces the
			// path and is written into the loaded base section.
			if (!File.Exists(disto3DControlPath)) {
				// Datei wurde nicht gefunden
				if (MessageBox.Show("Die Leica 3D Disto Steueranwendung konnte nicht gefunden werden. Möchten Sie danach suchen?", "Datei nicht gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
					FileDialog sD = new OpenFileDialog();
					sD.Filter = "Leica 3D Disto Steueranwendung|Leica3DD.Program.Main.exe";
					sD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
					if (sD.ShowDialog() == DialogResult.OK) {
						disto3DControlPath = sD.FileName;
						baseSection.Base["disto_3d_control_path"].Value = disto3DControlPath;
					}
				}
			}
			// The application starts through the shell with its own folder as working directory.
			if (File.Exists(disto3DControlPath)) {
				System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(disto3DControlPath);
				info.WorkingDirectory = Path.GetDirectoryName(disto3DControlPath);
				info.UseShellExecute = true;
				System.Diagnostics.Process.Start(info);
			}
		}
    }
}
