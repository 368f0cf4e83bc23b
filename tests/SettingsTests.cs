using System;
using System.Configuration;
using System.IO;
using mxLaserSettings;
using Xunit;

namespace mxLaserTests
{
    public class SettingsTests
    {
        private static Configuration Open(string file)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = file;
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        private static string CopyOfAppConfig()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, file);
            return file;
        }

        [Fact]
        public void EditsSavedAreReadBackFromAFreshLoad()
        {
            string file = CopyOfAppConfig();
            Configuration config = Open(file);
            BaseSection baseSection = (BaseSection)config.GetSection("baseSettings");
            baseSection.Base["unit"].Value = "cm";
            SendKeySection sendKey = (SendKeySection)config.GetSection("sendKeySettings");
            sendKey.Layouts.Add(new SendKeyLayout("sendkeyLayout2", "Zwei"));
            sendKey.Active = "sendkeyLayout2";
            sendKey.Layout.Keys["10"] = new SendKeyKeyElement("10", 2, "{TAB}");
            ProtocolSection protocol = (ProtocolSection)config.GetSection("protocolSettings");
            protocol.Layout.Columns.Clear();
            protocol.Layout.Columns["10"] = new ProtocolColumnElement("10", "device_value");
            DeviceSection device = (DeviceSection)config.GetSection("deviceSettings");
            device.PortNamesPreferred.Add(new string[] { "/dev/ttyS7", "/dev/ttyS7" });

            Assert.Equal(new string[] { "100", "" }, Settings.Save(config));

            Configuration fresh = Open(file);
            Assert.Equal("cm", ((BaseSection)fresh.GetSection("baseSettings")).Base["unit"].Value);
            SendKeySection freshSendKey = (SendKeySection)fresh.GetSection("sendKeySettings");
            Assert.Equal(2, freshSendKey.Layouts.Count);
            Assert.Equal("Zwei", freshSendKey.Layout.Description.Text);
            Assert.Equal(2, freshSendKey.Layout.Keys["10"].Type);
            Assert.Equal("{TAB}", freshSendKey.Layout.Keys[0].Value);
            ProtocolLayout freshLayout = ((ProtocolSection)fresh.GetSection("protocolSettings")).Layout;
            Assert.Single(freshLayout.Columns);
            Assert.Equal("device_value", freshLayout.Columns[0].Value);
            PortNameCollection ports = ((DeviceSection)fresh.GetSection("deviceSettings")).PortNamesPreferred;
            Assert.Single(ports);
            Assert.Equal("/dev/ttyS7", ports[0].Name);
            File.Delete(file);
        }

        [Fact]
        public void LayoutFollowsActive()
        {
            Configuration config = Open(CopyOfAppConfig());
            ProtocolSection protocol = (ProtocolSection)config.GetSection("protocolSettings");
            protocol.Layouts.Add(new ProtocolLayout("protocolLayout2", "Zwei"));
            Assert.Equal("protocolLayout1", protocol.Layout.Key);
            protocol.Active = "protocolLayout2";
            Assert.Equal("Zwei", protocol.Layout.Description.Text);
            Assert.Null(((SendKeySection)config.GetSection("sendKeySettings")).Layouts["unknown"]);
        }

        [Fact]
        public void SaveReportsAnErrorWhenTheFileCannotBeWritten()
        {
            string file = CopyOfAppConfig();
            Configuration config = Open(file);
            ((BaseSection)config.GetSection("baseSettings")).Base["unit"].Value = "mm";
            // A folder in the file's place cannot be written as a file.
            File.Delete(file);
            Directory.CreateDirectory(file);

            string[] result = Settings.Save(config);
            Assert.NotEqual("100", result[0]);
            Assert.NotEqual("", result[1]);
        }
    }
}
