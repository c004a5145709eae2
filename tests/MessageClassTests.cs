/*
 * Checks MessageClass.IsOutlook64Bit against the SysCheckPrerequisite helper. The test copies the
 * helper into the startup folder and writes an Outlook 16.0 key with Bitness x64. It then expects
 * the method to return true and to give back 16.0 through its ref argument.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MailMigrationWizard.Tests
{
    public class MessageClassTests
    {
        [Fact]
        public void IsOutlook64BitReadsTheHelpersAnswer()
        {
            string strHelper = Path.Combine(Application.StartupPath, "SysCheckPrerequisite.exe");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(MessageClass).Assembly.Location), "SysCheckPrerequisite.exe"), strHelper, true);
            try
            {
                using (RegistryKey objKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\16.0\Outlook"))
                    objKey.SetValue("Bitness", "x64");

                string strVersion = "";
                Assert.True(MessageClass.IsOutlook64Bit(ref strVersion));
                Assert.Equal("16.0", strVersion);
            }
            finally
            {
                // Removes the whole 16.0 key and the copied helper, so later runs start without
                // them.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Office\16.0", false);
                File.Delete(strHelper);
            }
        }
    }
}
