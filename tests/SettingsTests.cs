/*
 * Checks that Settings.Save reports a write failure instead of throwing. The test copies the
 * running configuration to a unique temporary file, opens the copy, changes a value, then puts a
 * directory where the file was, so the save cannot write a file there.
 */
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
            // ConfigurationUserLevel.None opens only the mapped file, without user-level
            // overrides.
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        private static string CopyOfAppConfig()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            // Working on a copy keeps the test's own configuration file unchanged.
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, file);
            return file;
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

            // The Configuration was opened before the file was replaced, so Save targets a path
            // that is now a directory; the first entry must differ from "100" and the second must
            // carry a message.
            string[] result = Settings.Save(config);
            Assert.NotEqual("100", result[0]);
            Assert.NotEqual("", result[1]);
        }
    }
}
