/*
 * Tests LaserDevicesForm without a laser by reaching its private fields, handlers and methods
 * through reflection on a shown form. FormTestBase clears the preferred port names in the shared
 * Settings configuration, then builds and shows the form. On Dispose it closes the form without
 * saving; tests that write the config file call KeepConfig first, so that Dispose writes the old
 * text back and drops the cached Configuration. A handler that opens a modal dialog blocks the
 * test thread, so Answer must be set up before the Click that opens it. SavedConfig reads the file
 * anew to check what was written.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mxLaserForm;
using mxLaserSettings;
using Xunit;

namespace mxLaserTests
{
    /// <summary>
    /// Drives LaserDevicesForm as a user does: private handlers are invoked as their clicks would be.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        protected readonly LaserDevicesForm form;

        /// <summary>
        /// Clearing the preferred ports in the cached configuration before the form is built makes
        /// it start with none, whatever the file holds; Show and DoEvents let the form's startup
        /// run before any test step.
        /// </summary>
        protected FormTestBase()
        {
            Settings.Device.PortNamesPreferred.Clear();
            form = new LaserDevicesForm();
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Config file text taken by KeepConfig; null means nothing needs restoring.
        /// </summary>
        private string configBackup;
        /// <summary>
        /// Timer of the latest Answer call, disposed when a new one replaces it and on Dispose.
        /// </summary>
        private Timer answerTimer;

        public virtual void Dispose()
        {
            if (answerTimer != null)
                answerTimer.Dispose();
            // DoClose and SaveSettingsOnClosing are set before Close so the form really closes and
            // writes no settings; the tray test shows that Close alone can merely hide it.
            form.DoClose = true;
            form.SaveSettingsOnClosing = false;
            form.Close();
            form.Dispose();
            if (configBackup != null)
            {
                File.WriteAllText(ConfigFile, configBackup);
                // Setting the private cached Configuration to null makes the next Settings.Config
                // open the restored file, so later tests don't see the saved edits.
                typeof(Settings).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        protected static string ConfigFile
        {
            get { return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile; }
        }

        /// <summary>
        /// The config file is restored and reloaded after the test.
        /// </summary>
        protected void KeepConfig()
        {
            configBackup = File.ReadAllText(ConfigFile);
        }

        /// <summary>
        /// A new Configuration, separate from the one Settings caches, so assertions see what is on
        /// disk.
        /// </summary>
        protected static Configuration SavedConfig()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = ConfigFile;
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        protected T Get<T>(string name)
        {
            // GetField returns null for an unknown name, so a wrong field name ends in a
            // NullReferenceException.
            return (T)typeof(LaserDevicesForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        protected object Call(string method, params object[] args)
        {
            // Single wants exactly one non-public instance method with this name and argument
            // count; none or several throw InvalidOperationException, so overloads with the same
            // count can't be reached.
            return typeof(LaserDevicesForm).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(form, args);
        }

        protected void Click(string handler)
        {
            // The form is passed as sender, with EventArgs.Empty.
            Call(handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Answers each modal dialog that opens while the test waits: answer gets the dialog and
        /// its text, and returns the result that closes it, or Cancel.
        /// </summary>
        protected void Answer(Func<Form, string, DialogResult> answer)
        {
            // Only one answer timer runs at a time; a later call replaces the earlier answer.
            if (answerTimer != null)
                answerTimer.Dispose();
            Timer timer = answerTimer = new Timer();
            // The Windows Forms timer ticks on the UI thread, also inside the nested message loop
            // of ShowDialog, so it can close a dialog while the test's Click call is still
            // blocked.
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // OpenForms is copied first because closing a dialog inside the loop changes that
                // collection.
                foreach (Form dialog in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // The form itself and hidden or non-modal forms are left alone.
                    if (dialog == form || !dialog.Visible || !dialog.Modal)
                        continue;
                    // If the dialog's class has a private msgbox_text field, its value is passed
                    // as the text; otherwise the window caption is.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Setting DialogResult on a modal form closes it and makes its ShowDialog
                    // return that value.
                    dialog.DialogResult = answer(dialog, text != null ? (string)text.GetValue(dialog) : dialog.Text);
                }
            };
            timer.Start();
        }

        protected List<string> AnswerAll(DialogResult result)
        {
            List<string> texts = new List<string>();
            // Each dialog gets the same result, and its text is added in the order the dialogs are
            // answered, so the list is complete once the opening click returns.
            Answer((dialog, text) => { texts.Add(text); return result; });
            return texts;
        }

        /// <summary>
        /// Types a file name into the save dialog and presses its save button.
        /// </summary>
        protected void AnswerSaveDialog(string fileName)
        {
            // The form's own SaveFileDialog from field SD is used, so a FilterIndex set on it
            // beforehand still applies.
            SaveFileDialog dialog = Get<SaveFileDialog>("SD");
            Answer((open, text) =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = fileName;
                // Filling the private file-name box and invoking FileDialog's private save-button
                // handler act like typing a name and pressing Save; the dialog's DialogResult, as
                // that handler leaves it, is returned and closes the dialog.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                return open.DialogResult;
            });
        }
    }

    /// <summary>
    /// The jobs of the form that need no laser, and the rules they rest on.
    /// </summary>
    public class FormTests : FormTestBase
    {
        /// <summary>
        /// Counts and texts come from the config file the tests run with; lvProtocolData gets one
        /// column for each column of the active protocol layout, four here, as lbProtocolColumns
        /// lists.
        /// </summary>
        [Fact]
        public void StartFillsEveryTabFromTheConfig()
        {
            TabControl tabs = Get<TabControl>("tcMain");
            Assert.Equal(new[] { "Laser", "Einstellungen", "Protokoll", "Steuerung" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            Assert.Equal("m", Get<ComboBox>("cbUnit").Text);
            Assert.True(Get<CheckBox>("cbProtocolData").Checked);
            Assert.Equal(SystemSettings.PortNames.Length, Get<ListBox>("lbPortNamesSystem").Items.Count);
            Assert.Equal(3, Get<ListBox>("lbCommands").Items.Count);
            Assert.Equal(6, Get<ListBox>("lbLayoutElement").Items.Count);
            Assert.Equal(2, Get<ListBox>("lbLayout").Items.Count);
            Assert.Equal(4, Get<ListBox>("lbProtocolColumns").Items.Count);
            Assert.Equal(4, Get<ListView>("lvProtocolData").Columns.Count);
        }

        [Fact]
        public void TheDeviceListSwitchesBetweenDetailsAndSymbols()
        {
            // Index 0 of cbDevicesType gives the details view, index 1 large icons.
            ComboBox view = Get<ComboBox>("cbDevicesType");
            view.SelectedIndex = 0;
            Assert.Equal(View.Details, Get<ListView>("lvDevices").View);
            view.SelectedIndex = 1;
            Assert.Equal(View.LargeIcon, Get<ListView>("lvDevices").View);
        }

        [Fact]
        public void ApplyStoresTheEditedSettings()
        {
            // Apply writes the config file, so its text is kept for Dispose to restore.
            KeepConfig();
            ListBox system = Get<ListBox>("lbPortNamesSystem");
            system.Items.Add("/dev/ttyLASER");
            system.SelectedIndex = system.Items.Count - 1;
            // Appending the same port twice leaves one entry, as the next assertion requires.
            Click("btComAppend_Click");
            Click("btComAppend_Click");
            ListBox preferred = Get<ListBox>("lbPortNamesPreferred");
            Assert.Single(preferred.Items);
            Get<ComboBox>("cbUnit").SelectedIndex = 1;
            // The input box opened by btAddProtocolLayout_Click gets Nur Wert and OK; the saved
            // active Layout carries that description, so the new layout became the active one.
            Answer((dialog, text) =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "Nur Wert";
                return DialogResult.OK;
            });
            Click("btAddProtocolLayout_Click");
            // Descriptor index 3 becomes the new layout's only column; the saved column value
            // device_value shows which descriptor that is.
            Get<ListBox>("lbProtocolColumnDescriptors").SelectedIndex = 3;
            Click("btAddProtocolColumn_Click");
            // Down without a selection moves nothing.
            Get<ListBox>("lbProtocolColumns").SelectedIndex = -1;
            Click("btDownProtocolColumns_Click");
            // Down on lbLayout with nothing selected must also leave the order unchanged.
            ListBox keys = Get<ListBox>("lbLayout");
            object[] order = keys.Items.Cast<object>().ToArray();
            keys.SelectedIndex = -1;
            Click("btDownLayoutKey_Click");
            Assert.Equal(order, keys.Items.Cast<object>());
            // Replaces the input-box answer and records each dialog the Apply click opens.
            List<string> confirmations = AnswerAll(DialogResult.OK);
            Click("btApplySettings_Click");

            Assert.Equal("Die Einstellungen wurden gespeichert.", Assert.Single(confirmations));
            // Read from disk to prove Apply saved; unit index 1 is stored as cm.
            Configuration saved = SavedConfig();
            Assert.Equal("cm", ((BaseSection)saved.GetSection("baseSettings")).Base["unit"].Value);
            Assert.Equal("/dev/ttyLASER", ((DeviceSection)saved.GetSection("deviceSettings")).PortNamesPreferred[0].Name);
            ProtocolLayout layout = ((ProtocolSection)saved.GetSection("protocolSettings")).Layout;
            Assert.Equal("Nur Wert", layout.Description.Text);
            Assert.Equal("device_value", Assert.Single(layout.Columns.Cast<ProtocolColumnElement>()).Value);
            // What was not edited is still there for the next start.
            Assert.Equal(5, ((DeviceSection)saved.GetSection("deviceSettings")).Commands.Count);
            SendKeySection sendKey = (SendKeySection)saved.GetSection("sendKeySettings");
            Assert.Equal(new[] { 4, 2 }, new[] { sendKey.Descriptors.Count, sendKey.Buttons.Count });
            Assert.Equal(";", ((BaseSection)saved.GetSection("baseSettings")).Send["delimiter"].Value);
            Assert.Equal("true", saved.AppSettings.Settings["standalone"].Value);
            // The reload shows what was stored.
            Assert.Single(Get<ListView>("lvProtocolData").Columns);

            // Deleting the selected preferred port empties the list again.
            preferred.SelectedIndex = 0;
            Click("btComDel_Click");
            Assert.Empty(preferred.Items);
        }

        [Fact]
        public void ProtocolIsSavedAsCsvOrXlsAndCleared()
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["device_time"] = "12:00:00";
            param["device_port"] = "/dev/ttyS9";
            param["device_name"] = "LDM2";
            param["device_value"] = "1.5";
            // The four keys fill the four columns of the active layout, in the order the file
            // outputs below show.
            Call("AddProtocolDataItem", param);
            // GetTempFileName creates an empty file; appending an extension gives a fresh name
            // with that suffix.
            string csv = Path.GetTempFileName() + ".csv";
            string xls = Path.GetTempFileName() + ".xls";

            AnswerSaveDialog(csv);
            // The answer timer is armed before the click because the save dialog blocks inside it.
            Click("btProtocolSave_Click");
            // FilterIndex 2 selects the second filter, so the next save writes the xls form.
            Get<SaveFileDialog>("SD").FilterIndex = 2;
            AnswerSaveDialog(xls);
            Click("btProtocolSave_Click");

            // The CSV's first line is already the data row, joined with semicolons, so no header
            // line precedes it.
            Assert.Equal("12:00:00;/dev/ttyS9;LDM2;1.5", File.ReadAllLines(csv)[0]);
            // The xls text is tab-separated, with a header row of column names; each row starts
            // with a tab and each value gets a leading apostrophe.
            Assert.Equal(new[] { "\tZeit\tSchnittstelle\tGerät\tMesswert", "\t'12:00:00\t'/dev/ttyS9\t'LDM2\t'1.5" }, File.ReadAllLines(xls));
            Click("btDataClear_Click");
            Assert.Empty(Get<ListView>("lvProtocolData").Items);
        }

        [Fact]
        public void AtMostProtocolLinesMaxRowsAreKept()
        {
            // The limit is changed in the shared cached configuration, so finally sets it back for
            // later tests.
            Settings.Base.Base["protocol_lines_max"].Value = "2";
            try
            {
                // Three rows with a limit of 2: each new row goes to the top, and when t3 arrives
                // the oldest, t1, is dropped, leaving t3, t2; the message list keeps the same
                // rule.
                for (int i = 1; i <= 3; i++)
                {
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param["device_time"] = "t" + i;
                    Call("AddProtocolDataItem", param);
                    Call("AddProtocolMessageItem", "port", "message " + i, mxLaserDevice.MessageEventArgs.MessageEventType.message);
                }
                ListView data = Get<ListView>("lvProtocolData");
                Assert.Equal(new[] { "t3", "t2" }, data.Items.Cast<ListViewItem>().Select(item => item.Text));
                ListView messages = Get<ListView>("lvProtocolMessage");
                Assert.Equal(new[] { "message 3", "message 2" }, messages.Items.Cast<ListViewItem>().Select(item => item.SubItems["message"].Text));
            }
            finally
            {
                Settings.Base.Base["protocol_lines_max"].Value = "100";
            }
        }

        [Fact]
        public void ThePositCommandTakesTheAngleFields()
        {
            ListBox commands = Get<ListBox>("lbCommands");
            // Selecting the POSIT/ command enables the angle fields.
            commands.Items.Add(Settings.Device.Commands["POSIT/"]);
            commands.SelectedIndex = commands.Items.Count - 1;
            Assert.True(Get<NumericUpDown>("nudAngleHorizontal").Enabled);
            Get<RadioButton>("rbRotRelative").Checked = true;
            Get<NumericUpDown>("nudAngleHorizontal").Value = 45;
            Get<NumericUpDown>("nudAngleVertical").Value = -10;
            // The typed o is replaced: the added command is built from the relative choice R and
            // the two angles, giving POSIT/R/45/-10.
            Get<TextBox>("tbCommand").Text = "o";
            Click("btCommandAdd_Click");
            Assert.Equal("POSIT/R/45/-10", Get<TextBox>("tbCommand").Text);
        }

        [Fact]
        public void TheSendIntervalIsOffOrTakenFromTheFields()
        {
            // -1 means no interval while cbSendInterval is off; once it is on, 1 h, 1 min and 30 s
            // give (3600 + 60 + 30) × 1000 = 3690000 milliseconds.
            Assert.Equal(-1m, GetSendInterval());
            Get<CheckBox>("cbSendInterval").Checked = true;
            Get<NumericUpDown>("nudH").Value = 1;
            Get<NumericUpDown>("nudM").Value = 1;
            Get<NumericUpDown>("nudS").Value = 30;
            Assert.Equal(3690000m, GetSendInterval());
        }

        private decimal GetSendInterval()
        {
            // SendInterval is a private property, so it is read through reflection.
            return (decimal)typeof(LaserDevicesForm).GetProperty("SendInterval", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TrayIconShowsAndHidesTheForm()
        {
            // trayicon is set in the cached configuration before the second form is built; the
            // base class's form stays as it is.
            Settings.Config.AppSettings.Settings["trayicon"].Value = "true";
            using (LaserDevicesForm trayForm = new LaserDevicesForm())
            {
                trayForm.Show();
                // The NotifyIcon is held in a static field, so it is read without an instance.
                NotifyIcon tray = (NotifyIcon)typeof(LaserDevicesForm).GetField("trayicon", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.NotNull(tray.Icon);
                Assert.False(trayForm.ShowInTaskbar);
                MenuItem view = tray.ContextMenu.MenuItems["mi_ti_view"];
                Assert.Equal(new[] { "Ausblenden", "-", "Beenden" }, tray.ContextMenu.MenuItems.Cast<MenuItem>().Select(item => item.Text));

                // The view item toggles: the first click hides the form and renames the item to
                // Anzeigen, the second shows the form again.
                view.PerformClick();
                Assert.False(trayForm.Visible);
                Assert.Equal("Anzeigen", view.Text);
                view.PerformClick();
                Assert.True(trayForm.Visible);
                // Closing only hides the form while the tray icon stays.
                trayForm.Close();
                Assert.False(trayForm.Visible);
                Assert.False(trayForm.IsDisposed);
                // Double-clicking the tray icon brings the hidden form back.
                typeof(LaserDevicesForm).GetMethod("TrayIconDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(trayForm, new object[] { tray, EventArgs.Empty });
                Assert.True(trayForm.Visible);
                // With these two flags set, this Close ends the form without writing settings.
                trayForm.DoClose = true;
                trayForm.SaveSettingsOnClosing = false;
                trayForm.Close();
                // trayicon is reset so forms built later start without a tray icon.
                Settings.Config.AppSettings.Settings["trayicon"].Value = "false";
            }
        }

        [Fact]
        public void StartsThe3DDistoControlApplicationOrAsksForIt()
        {
            // The program in the stubs folder leaves a log file when it runs, which the test takes
            // as proof that it started.
            string stand_in = Path.Combine(Laser.StubsFolder, "disto3d-control");
            string log = Path.Combine(Laser.StubsFolder, "disto3d-control.log");
            File.Delete(log);
            // With a path that doesn't exist, the click asks one question, answered No, and starts
            // nothing.
            typeof(LaserDevicesForm).GetField("disto3DControlPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "/nowhere/control");
            List<string> questions = AnswerAll(DialogResult.No);
            Click("btStart3DDistoApp_Click");
            Assert.Single(questions);
            Assert.False(File.Exists(log));

            // With a real path the program starts, and no further question is asked.
            typeof(LaserDevicesForm).GetField("disto3DControlPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, stand_in);
            Click("btStart3DDistoApp_Click");
            // WaitFor gives the process about ten seconds to write its log.
            Assert.True(Laser.WaitFor(() => File.Exists(log)));
            Assert.Single(questions);
        }

        [Fact]
        public void OptionalFilesHideTabsAddImagesAndReplaceTexts()
        {
            // A new folder under the temp path keeps this test's files apart.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string image = Path.Combine(folder, "device.png");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "device_small.png"), image);
            // The file names are relative to the program's folder.
            string up = string.Concat(Enumerable.Repeat("../", Application.StartupPath.Count(c => c == '/')));
            // Functions=false hides the function tab, and both image lists get an image under key
            // defaultC.
            File.WriteAllText(Path.Combine(folder, "settings.xml"),
                "<mx><AvailableTabs Functions=\"false\" />" +
                "<LargeDeviceImages><Image Key=\"defaultC\" Path=\"" + up + image + "\" /></LargeDeviceImages>" +
                "<SmallDeviceImages><Image Key=\"defaultC\" Path=\"" + up + image + "\" /></SmallDeviceImages></mx>");
            string language = Path.Combine(folder, "english.txt");
            // 36 empty lines, with text only at positions 27 and 35; the assertions below show
            // they replace the no-devices message and the search button text.
            string[] lines = Enumerable.Repeat("", 36).ToArray();
            lines[27] = "No devices found.";
            lines[35] = "Search";
            File.WriteAllLines(language, lines);

            form.SettingsXMLFilename = up + Path.Combine(folder, "settings.xml");
            // init runs again with the language file, so the form applies settings.xml and the new
            // texts.
            form.init(language);

            Assert.DoesNotContain(Get<TabPage>("tpFunction"), Get<TabControl>("tcMain").TabPages.Cast<TabPage>());
            Assert.Equal(3, Get<TabControl>("tcMain").TabPages.Count);
            Assert.True(Get<ListView>("lvDevices").LargeImageList.Images.ContainsKey("defaultC"));
            Assert.True(Get<ListView>("lvDevices").SmallImageList.Images.ContainsKey("defaultC"));
            List<string> messages = AnswerAll(DialogResult.OK);
            // Ending discovery with no devices shows the message taken from the language file.
            Call("OnEndDiscover", form, EventArgs.Empty);
            Assert.Equal("No devices found.", Assert.Single(messages));
            Assert.Equal("Search", Get<Button>("btSearch").Text);
            // Lines the file does not have keep the built-in texts.
            Assert.Equal("Laser-Steuerung", Get<StringResources>("resources").TRAY_ICON_CAPTION);
        }
    }
}
