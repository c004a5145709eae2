/*
 * Tests how MainForm starts and closes in the demo version. The cases cover the window title built
 * from the settings, a rejected activation code and the first-run flag written back to the config.
 * They also cover removal of leftover step files, picking and copying the Domino interop by Notes
 * version, and deleting working folders when a completed wizard closes. Several tests write files
 * beside the test program or registry keys, and they remove them in finally blocks.
 */
using System.Configuration;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using MailMigrationWizard.UserControls;
using Xunit;

namespace MailMigrationWizard.Tests
{
    public class MainFormTests
    {
        private static readonly string m_strStartupPath = Application.StartupPath;
        /// <summary>
        /// This is where MainForm is expected to place the interop copy. WriteInterop puts the
        /// versioned sources under Assembly/&lt;version&gt;.
        /// </summary>
        private static readonly string m_strInterop = Path.Combine(m_strStartupPath, "Interop.Domino.dll");

        [Fact]
        public void DemoStartWithTheSettingsShowsTheTitleAndTheFirstStep()
        {
            // These are the values GetSettingValue reads by key. The title asserted below is
            // Company, Product and Version joined by spaces, followed by the demo suffix.
            KeyValueConfigurationCollection objSettings = new KeyValueConfigurationCollection();
            objSettings.Add("Company", "TORTEZA");
            objSettings.Add("Product", "Mail Migration Wizard");
            objSettings.Add("Version", "1.0");
            objSettings.Add("ScanFile", "NSF");
            objSettings.Add("BuyLink", "http://localhost/buy");
            objSettings.Add("ExportType", "PST");
            objSettings.Add("NoOFExportOption", "1");
            using (MainForm objForm = WizardTestHelpers.StartDemo())
            {
                object[] arrArgs = { objSettings };
                // Program.GetSettingValue is reached by reflection, with the collection as its
                // only argument. It is called after the constructor but before Show, so the title
                // is checked once the form is shown.
                typeof(MainForm).Assembly.GetType("MailMigrationWizard.Program").GetMethod("GetSettingValue").Invoke(null, arrArgs);
                objForm.Show();
                Assert.Equal("TORTEZA Mail Migration Wizard 1.0 - Demo Version", objForm.Text);
                Assert.IsType<FirstStepUsrCntrl>(objForm.m_objFirstStepUsrCntrl);
                Assert.Contains(objForm.m_objFirstStepUsrCntrl, objForm.panel_Main.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void WrongActivationCodeGetsNoControls()
        {
            // The default code in StartDemo is 100. With 999 the form is expected to build no
            // controls and no first step.
            MainForm objForm = WizardTestHelpers.StartDemo("999");
            Assert.Empty(objForm.Controls);
            Assert.Null(objForm.m_objFirstStepUsrCntrl);
        }

        [Fact]
        public void FirstRunWritesIsFirstRunBackAsFalse()
        {
            // Sets IsFirstRun back to true in the config file, because an earlier start may
            // already have saved it as false.
            WizardTestHelpers.SetFirstRun();
            using (MainForm objForm = WizardTestHelpers.StartDemo())
            {
                // The config is reopened from the file, so this checks what MainForm saved.
                Configuration objConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Equal("false", objConfig.AppSettings.Settings["IsFirstRun"].Value);
                Assert.NotNull(objForm.m_objFirstStepUsrCntrl);
            }
        }

        [Fact]
        public void StartDeletesLeftoverStepData()
        {
            string strFirst = Path.Combine(m_strStartupPath, "MaintainFirstStepData.lnf");
            string strSecond = Path.Combine(m_strStartupPath, "MaintainSecondStepData.lnf");
            // Both files exist before the start, so their absence afterwards shows the constructor
            // deleted them.
            File.WriteAllText(strFirst, "first");
            File.WriteAllText(strSecond, "second");

            using (WizardTestHelpers.StartDemo())
            {
                Assert.False(File.Exists(strFirst));
                Assert.False(File.Exists(strSecond));
            }
        }

        [Fact]
        public void LoadDominoAssemblyCopiesByVersionAndKeepsAnExistingCopy()
        {
            try
            {
                // Two sources are written, Assembly/7.0 and Assembly/Default. Each file holds its
                // own folder name, so the origin of the copy can be read back.
                WriteInterop("7.0");
                WriteInterop("Default");
                using (MainForm objForm = WizardTestHelpers.StartDemo())
                {
                    File.Delete(m_strInterop);
                    // Version 7.0 has its own folder, so that copy is expected.
                    objForm.LoadDominoAssembly("Lotus.NotesSession.7.0");
                    Assert.Equal("7.0", File.ReadAllText(m_strInterop));

                    // The interop already exists, so no copy is expected here even though 6.5 has
                    // no folder. The file still reads 7.0.
                    objForm.LoadDominoAssembly("Lotus.NotesSession.6.5");
                    Assert.Equal("7.0", File.ReadAllText(m_strInterop));

                    File.Delete(m_strInterop);
                    // 8.5 has no folder and the interop was deleted, so the Default copy is
                    // expected.
                    objForm.LoadDominoAssembly("Lotus.NotesSession.8.5");
                    Assert.Equal("Default", File.ReadAllText(m_strInterop));
                }
            }
            finally
            {
                RemoveInterop();
            }
        }

        [Fact]
        public void StartReplacesTheInteropByTheRegisteredNotesVersion()
        {
            try
            {
                // The default value of CurVer names the registered Notes version, here
                // Lotus.NotesSession.6.53.
                using (RegistryKey objKey = Registry.ClassesRoot.CreateSubKey(@"Lotus.NotesSession\CurVer"))
                    objKey.SetValue("", "Lotus.NotesSession.6.53");
                WriteInterop("6.53");
                // An existing interop that reads "old" shows that starting the form replaces the
                // file. A direct LoadDominoAssembly call, by contrast, keeps an existing copy.
                File.WriteAllText(m_strInterop, "old");

                using (WizardTestHelpers.StartDemo())
                    Assert.Equal("6.53", File.ReadAllText(m_strInterop));
            }
            finally
            {
                // With false as the second argument, DeleteSubKeyTree does not throw if the key is
                // already gone.
                Registry.ClassesRoot.DeleteSubKeyTree("Lotus.NotesSession", false);
                RemoveInterop();
            }
        }

        [Fact]
        public void ClosingACompletedWizardDeletesItsWorkingFolders()
        {
            // The folders are created beside the MainForm assembly, which is where closing is
            // expected to look for them.
            string strProgramPath = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            string strEncrypt = Directory.CreateDirectory(Path.Combine(strProgramPath, "EncryptFolderName")).FullName;
            string strTemp = Directory.CreateDirectory(Path.Combine(strProgramPath, "Temp")).FullName;
            // A file inside Temp checks that the folder is removed along with its contents.
            File.WriteAllText(Path.Combine(strTemp, "part.tmp"), "");

            MainForm objForm = WizardTestHelpers.StartDemo();
            objForm.Show();
            // Cleanup on close is expected only once m_IsCompleted is true.
            objForm.m_IsCompleted = true;
            objForm.Close();

            Assert.False(Directory.Exists(strEncrypt));
            Assert.False(Directory.Exists(strTemp));
        }

        private static void WriteInterop(string p_strVersion)
        {
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // already exists, so both calls share Assembly.
            string strFolder = Directory.CreateDirectory(Path.Combine(m_strStartupPath, "Assembly", p_strVersion)).FullName;
            File.WriteAllText(Path.Combine(strFolder, "Interop.Domino.dll"), p_strVersion);
        }

        private static void RemoveInterop()
        {
            // Passing true removes the whole Assembly tree. File.Delete does not throw when the
            // interop is already missing.
            Directory.Delete(Path.Combine(m_strStartupPath, "Assembly"), true);
            File.Delete(m_strInterop);
        }
    }
}
