using System.Collections.Generic;
using System.Threading;
using mxLaserDevice;
using mxLaserSettings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mxLaserTests
{
    public class DeviceTests
    {
        private readonly List<MessageEventArgs> messages = new List<MessageEventArgs>();
        private readonly List<DataEventArgs> data = new List<DataEventArgs>();
        private readonly List<DiscoverEventArgs> found = new List<DiscoverEventArgs>();

        /// <summary>
        /// Searches the preferred ports, then the system's, and waits for the end.
        /// </summary>
        private DeviceInterface Discover(params string[] portNames)
        {
            Settings.Device.PortNamesPreferred.Clear();
            Settings.Device.PortNamesPreferred.Add(portNames);
            DeviceInterface devices = new DeviceInterface(new StringResources());
            devices.onDiscover += (sender, e) => found.Add(e);
            devices.onMessage += (sender, e) => { lock (messages) messages.Add(e); };
            devices.onData += (sender, e) => { lock (data) data.Add(e); };
            ManualResetEvent ended = new ManualResetEvent(false);
            devices.onEndDiscover += (sender, e) => ended.Set();
            devices.Discover();
            Assert.True(ended.WaitOne(60000));
            return devices;
        }

        /// <summary>
        /// Finds the lasers on the preferred ports and connects the first.
        /// </summary>
        private DeviceInterface Connect(params string[] portNames)
        {
            DeviceInterface devices = Discover(portNames);
            DeviceItem item = devices.Device(portNames[0]);
            Assert.NotNull(item);
            item.Toggle();
            Assert.True(item.IsOpen);
            return devices;
        }

        private bool Received(MessageEventArgs.MessageEventType type, string value)
        {
            return Laser.WaitFor(() => { lock (messages) return messages.Exists(m => m.Type == type && m.Value == value); });
        }

        [Fact]
        public void DiscoveryFindsTheLaserAndNoneOnAPortThatDoesNotAnswer()
        {
            using (Laser laser = new Laser("-n 4711"))
            {
                DeviceInterface devices = Discover("/tmp/no-laser-here", laser.Port);

                DiscoverEventArgs laserFound = Assert.Single(found);
                Assert.Equal(laser.Port, laserFound.Port);
                Assert.Equal("LDM2", laserFound.Type);
                Assert.Null(devices.Device("/tmp/no-laser-here"));
                Assert.Equal("4711", devices.Device(laser.Port).DeviceNumber);
                Assert.Equal(new string[] { laser.Port }, devices.PortNames);
                Assert.Contains(messages, m => m.Type == MessageEventArgs.MessageEventType.discovering && m.Port == "/tmp/no-laser-here");
                devices.Abort();
            }
        }

        [Fact]
        public void AMeasuredWordArrivesAsDataInTheChosenUnit()
        {
            using (Laser laser = new Laser("-d 1234"))
            {
                DeviceInterface devices = Connect(laser.Port);
                DeviceInterface.UnitFactor = 1.0;
                laser.Input("m");
                Assert.True(Laser.WaitFor(() => data.Count == 1));
                DeviceInterface.UnitFactor = 0.01;
                laser.Input("m");
                Assert.True(Laser.WaitFor(() => data.Count == 2));

                Assert.Equal(31, data[0].Id);
                Assert.Equal(laser.Port, data[0].Param["device_port"]);
                Assert.Equal("LDM2 stand-in", data[0].Param["device_name"]);
                Assert.Equal((123.4).ToString(), data[0].Param["device_value"]);
                Assert.Equal((1.234).ToString(), data[1].Param["device_value"]);
                devices.Abort();
            }
        }

        [Fact]
        public void ErrorAndKeyLinesAreReported()
        {
            using (Laser laser = new Laser())
            {
                DeviceInterface devices = Connect(laser.Port);
                KeyPressedEventArgs key = null;
                devices.onKeyPressed += (sender, e) => key = e;
                laser.Input("e 255");
                laser.Input("k 3");

                Assert.True(Received(MessageEventArgs.MessageEventType.error, "@E255"));
                Assert.True(Laser.WaitFor(() => key != null));
                Assert.Equal(3, key.KeyCode);
                Assert.Equal(laser.Port, key.PortName);
                devices.Abort();
            }
        }

        [Fact]
        public void DelimitedCommandsReachTheLaserOneByOne()
        {
            using (Laser laser = new Laser())
            {
                DeviceInterface devices = Connect(laser.Port);
                devices.Send(laser.Port, new PortCommand("o;g"));

                Assert.True(Received(MessageEventArgs.MessageEventType.command, "o"));
                Assert.True(Received(MessageEventArgs.MessageEventType.command, "g"));
                Assert.True(laser.HasReceived("o"));
                Assert.True(laser.HasReceived("g"));
                Assert.DoesNotContain("o;g", laser.Received);
                devices.Abort();
            }
        }

        [Fact]
        public void TheMonitorReconnectsALostAutoConnectLaser()
        {
            string link = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "laser-monitor-test");
            DeviceInterface devices;
            using (Laser laser = new Laser("-l " + link))
            {
                devices = Connect(link);
                devices.AutoConnectDevice(link, true);
            }
            DeviceItem item = devices.Device(link);
            Assert.True(Laser.WaitFor(() => !item.IsOpen));
            Assert.True(Received(MessageEventArgs.MessageEventType.error, new StringResources().CONNECTION_LOST));

            using (Laser laser = new Laser("-l " + link))
            {
                Assert.True(Laser.WaitFor(() => item.IsOpen));
                laser.Input("m");
                Assert.True(Laser.WaitFor(() => data.Count == 1));
                devices.Abort();
            }
        }
    }
}
