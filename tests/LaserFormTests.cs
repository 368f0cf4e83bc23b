/*
 * Tests the laser devices form end to end against a Laser object that answers on a port, with the
 * form and the settings coming from FormTestBase. Each test adds the Laser's port to the preferred
 * port names, clicks search, and waits for the form to open and connect to the device. The
 * constructor records every connection change and every measured value the form raises, and tests
 * check these lists alongside the form's list views, buttons and the commands the Laser received.
 * Waiting always goes through Laser.WaitFor, asserted true, so a timeout fails the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mxLaserDevice;
using mxLaserForm;
using mxLaserSettings;
using Xunit;

namespace mxLaserTests
{
    /// <summary>
    /// The jobs of the form that need a laser: the stand-in plays it.
    /// </summary>
    public class LaserFormTests : FormTestBase
    {
        /// <summary>
        /// Stays null in tests that never start a laser, such as the search on a port without one.
        /// </summary>
        private Laser laser;
        private readonly List<bool> connections = new List<bool>();
        private readonly List<double> values = new List<double>();

        /// <summary>
        /// Subscribing here, before any test runs, means the first connection event of a search is
        /// already recorded.
        /// </summary>
        public LaserFormTests()
        {
            form.LaserConnectionChanged += (connected, isDisto3D) => connections.Add(connected);
            form.LaserValueReceived += value => values.Add(value);
        }

        /// <summary>
        /// The null check covers tests that start no laser; the laser is disposed after the base
        /// teardown.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (laser != null)
                laser.Dispose();
        }

        /// <summary>
        /// Starts the laser, searches with its port preferred and waits for the auto-connect.
        /// </summary>
        private void SearchAndConnect(string arguments)
        {
            laser = new Laser(arguments);
            // Putting the laser's port among the preferred names lets the search find it.
            Settings.Device.PortNamesPreferred.Add(new string[] { laser.Port });
            Click("btSearch_Click");
            // Item is null until the search has listed the device, so the null check must come
            // first; the second wait needs the constructor's handler to have seen a connect.
            Assert.True(Laser.WaitFor(() => Item != null && Item.IsOpen));
            Assert.True(Laser.WaitFor(() => connections.Contains(true)));
        }

        private DeviceItem Item
        {
            // Looks the device up by the laser's port, so it can only be used once laser is set.
            get { return Get<DeviceInterface>("devItf").Device(laser.Port); }
        }

        private ListViewItem Row
        {
            // Indexes the first row directly and throws if the list is empty; callers read it only
            // after a device is listed.
            get { return Get<ListView>("lvDevices").Items[0]; }
        }

        private IEnumerable<string> Messages
        {
            // Reads the text of the "message" column of every protocol row.
            get { return Get<ListView>("lvProtocolMessage").Items.Cast<ListViewItem>().Select(item => item.SubItems["message"].Text); }
        }

        [Fact]
        public void SearchListsTheLaserAndConnectsASingleResult()
        {
            SearchAndConnect("-n 4711");

            Assert.Equal(1, Get<ListView>("lvDevices").Items.Count);
            Assert.Equal("LDM2 stand-in", Row.Text);
            Assert.Equal(laser.Port, Row.SubItems["device_port"].Text);
            Assert.Equal("4711", Row.SubItems["device_number"].Text);
            Assert.Equal("LDM2", Row.SubItems["device_type"].Text);
            Assert.NotEqual("", Row.SubItems["device_update_time"].Text);
            Assert.Contains("Suche an " + laser.Port, Messages);
            Assert.Equal("Finden", Get<Button>("btSearch").Text);
        }

        [Fact]
        public void ASearchWithoutLasersSaysSo()
        {
            Settings.Device.PortNamesPreferred.Add(new string[] { "/tmp/no-laser-here" });
            // The list returned is expected to gain exactly one entry, the German text saying no
            // devices were found.
            List<string> messages = AnswerAll(DialogResult.OK);
            Click("btSearch_Click");
            Assert.True(Laser.WaitFor(() => messages.Count == 1));
            Assert.Equal("Es wurden keine Geräte gefunden.", messages[0]);
            Assert.Empty(Get<ListView>("lvDevices").Items);
        }

        [Fact]
        public void ConnectAndDisconnectFollowTheButton()
        {
            SearchAndConnect("-3");
            Assert.Equal("Trennen", Get<Button>("btConn").Text);
            Assert.Equal("defaultC", Row.ImageKey);
            // A 3D Disto adds its commands.
            Assert.Equal(5, Get<ListBox>("lbCommands").Items.Count);

            // The connect button toggles: on a connected device it closes the port and the
            // connection list gets false as its newest entry.
            Click("btConn_Click");
            Assert.False(Item.IsOpen);
            Assert.True(Laser.WaitFor(() => connections.Last() == false));
            Assert.Equal("Verbinden", Get<Button>("btConn").Text);
            Assert.Equal("defaultD", Row.ImageKey);
        }

        [Fact]
        public void MeasuredValuesAreLoggedAndForwardedInTheChosenUnit()
        {
            SearchAndConnect("-d 1234");
            laser.Input("m");
            Assert.True(Laser.WaitFor(() => values.Count == 1));
            // A laser started with "-d 1234" answers the "m" input with a value the form forwards
            // as 1.234, compared to six decimal places.
            Assert.Equal(1.234, values[0], 6);
            ListViewItem row = Assert.Single(Get<ListView>("lvProtocolData").Items.Cast<ListViewItem>());
            // The logged value is formatted with the current culture, so it is compared to
            // 1.234.ToString() rather than a fixed literal.
            Assert.Equal((1.234).ToString(), row.SubItems["device_value"].Text);
            Assert.Equal(laser.Port, row.SubItems["device_port"].Text);
        }

        [Fact]
        public void A3DDistoPointIsReportedOnce()
        {
            SearchAndConnect("-3 -d 2000");
            List<double[]> points = new List<double[]>();
            form.CoordinateMeasured += (x, y, z) => points.Add(new double[] { x, y, z });
            // With "-d 2000" the two commands are expected to yield the single point (0, 2, 0);
            // the empty values list shows the point is not also raised as a plain measured value.
            form.CallLaserCommand(1, "90", "0");
            form.CallLaserCommand(3);
            Assert.True(Laser.WaitFor(() => points.Count == 1));
            Assert.Equal(new double[] { 0, 2, 0 }, points[0]);
            Assert.Empty(values);
        }

        [Fact]
        public void ValuesAreTypedIntoTheActiveWindow()
        {
            SearchAndConnect("-d 1500");
            Get<CheckBox>("cbTransfer").Checked = true;
            using (Form other = new Form())
            {
                TextBox input = new TextBox();
                // Multiline lets the {ENTER} after the typed value start a second line, which is
                // what the wait counts.
                input.Multiline = true;
                other.Controls.Add(input);
                other.Show();
                other.Activate();
                input.Focus();
                // Marking the form inactive makes another window the target for typing the value.
                form.Active = false;
                laser.Input("m");
                // The layout types the value, then {ENTER}.
                Assert.True(Laser.WaitFor(() => input.Lines.Length == 2));
                Assert.Equal((1.5).ToString(), input.Lines[0]);
            }
        }

        [Fact]
        public void DeviceMessagesErrorsAndKeysArePassedOn()
        {
            SearchAndConnect("");
            List<string> errors = new List<string>();
            List<object[]> keys = new List<object[]>();
            form.ErrorReceived += message => errors.Add(message);
            form.LaserKeyPressed += (keyNo, portName) => keys.Add(new object[] { keyNo, portName });
            // An "e 240" input is expected to reach the host as the error text "@E240" and also
            // appear in the protocol list.
            laser.Input("e 240");
            laser.Input("k 2");
            Assert.True(Laser.WaitFor(() => errors.Count == 1 && keys.Count == 1));
            Assert.Equal("@E240", errors[0]);
            // Object arrays are compared element by element: key number 2 and the laser's port.
            Assert.Equal(new object[] { 2, laser.Port }, keys[0]);
            Assert.Contains("@E240", Messages);
        }

        [Fact]
        public void ChosenCommandsAreJoinedAndSent()
        {
            SearchAndConnect("");
            ListBox commands = Get<ListBox>("lbCommands");
            commands.SelectedIndex = 0;
            Click("btCommandAdd_Click");
            commands.SelectedIndex = 2;
            // A double click on a selected command appends it like the add button does; commands 0
            // and 2 are joined with ";" to give "o;g".
            Call("lbCommands_DoubleClick", commands, EventArgs.Empty);
            Assert.Equal("o;g", Get<TextBox>("tbCommand").Text);

            Click("btSend_Click");
            Assert.True(laser.HasReceived("o"));
            Assert.True(laser.HasReceived("g"));
            // Of the two commands sent, one makes the laser answer with a measured value.
            Assert.True(Laser.WaitFor(() => values.Count == 1));
        }

        [Fact]
        public void ALostLaserIsReconnectedWhenItAnswersAgain()
        {
            // Both lasers are started with the same "-l" path, so the second one answers where the
            // first did.
            string link = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "laser-form-test");
            SearchAndConnect("-l " + link);
            // Autoconnect is on before the laser goes away, so the form is expected to reconnect
            // once a laser answers again.
            Get<CheckBox>("cbAutoconnect").Checked = true;
            laser.Dispose();
            Assert.True(Laser.WaitFor(() => Row.ImageKey == "defaultD"));

            Assert.Contains(false, connections);
            Assert.Contains("Verbindung verloren", Messages);
            laser = new Laser("-l " + link);
            Assert.True(Laser.WaitFor(() => Row.ImageKey == "defaultC"));
            Assert.True(connections.Last());
        }

        [Fact]
        public void ExitShutsTheDistoDownAndSavesTheSettings()
        {
            KeepConfig();
            SearchAndConnect("-3");
            // Index 0 of the unit box is expected to be saved as "mm" under baseSettings.
            Get<ComboBox>("cbUnit").SelectedIndex = 0;
            Click("btBeenden_Click");

            Assert.True(Laser.WaitFor(() => form.IsDisposed));
            Assert.True(laser.HasReceived("OFF"));
            Assert.Equal("mm", ((BaseSection)SavedConfig().GetSection("baseSettings")).Base["unit"].Value);
        }

        [Fact]
        public void AHostWithoutAConnectionHandlerStillDisconnectsTheLaser()
        {
            // Clearing this field by reflection removes every connection handler, the
            // constructor's too, so SearchAndConnect cannot be used: its wait on a recorded
            // connect would never succeed.
            typeof(LaserDevicesForm).GetField("LaserConnectionChangedEvent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, null);
            laser = new Laser("");
            Settings.Device.PortNamesPreferred.Add(new string[] { laser.Port });
            Click("btSearch_Click");
            // Without a handler the connect is detected through the row's "defaultC" icon instead.
            Assert.True(Laser.WaitFor(() => Get<ListView>("lvDevices").Items.Count == 1 && Row.ImageKey == "defaultC"));
            form.LaserDisconnect();
            Assert.False(Item.IsOpen);
        }

        [Fact]
        public void TheHostDrivesTheFormThroughItsPublicMembers()
        {
            SearchAndConnect("-3");
            Assert.Equal(new[] { laser.Port }, form.getLaserPortNames());
            string deviceName, deviceType;
            bool connected;
            form.getLaserInfo(laser.Port, out deviceName, out deviceType, out connected);
            Assert.Equal(new object[] { "3DD stand-in", "3DD", true }, new object[] { deviceName, deviceType, connected });
            // An unknown port leaves connected false.
            form.getLaserInfo("/dev/ttyNONE", out deviceName, out deviceType, out connected);
            Assert.False(connected);

            // A parameter that is no integer, or an unknown id, sends nothing.
            form.CallLaserCommand(1, "45", "links");
            form.CallLaserCommand(4, "45", "-10");
            form.CallLaserCommand(2, "45", "-10");
            Assert.True(laser.HasReceived("POSIT/R/45/-10"));
            // The exact list shows that only the "ID" from connecting and the one valid POSIT
            // command reached the laser.
            Assert.Equal(new[] { "ID", "POSIT/R/45/-10" }, laser.Received);
            form.Send(new PortCommand("OFF"));
            Assert.True(laser.HasReceived("OFF"));

            form.LaserDisconnect();
            Assert.False(Item.IsOpen);
            Assert.True(Laser.WaitFor(() => !connections.Last()));
            form.LaserReconnect();
            Assert.True(Item.IsOpen);
            Assert.True(Laser.WaitFor(() => connections.Last()));

            form.AutoConnect = true;
            Assert.True(Get<CheckBox>("cbAutoconnect").Checked);
            // With DoClose false, LaserExecute(true) is expected to leave the form hidden.
            form.DoClose = false;
            form.LaserExecute(true);
            Assert.False(form.Visible);
        }
    }
}
