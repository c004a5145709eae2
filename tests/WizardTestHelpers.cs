using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using MailMigrationWizard;

namespace MailMigrationWizard.Tests
{
    /// <summary>
    /// Starts the wizard as the program does, behind the licence check as the demo version.
    /// </summary>
    static class WizardTestHelpers
    {
        /// <summary>
        /// Mono's RefreshSection keeps appSettings as they were first read in a process, so the
        /// config says IsFirstRun before any start reads it.
        /// </summary>
        static WizardTestHelpers()
        {
            SetFirstRun();
        }

        public static void SetFirstRun()
        {
            Configuration objConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            objConfig.AppSettings.Settings["IsFirstRun"].Value = "true";
            objConfig.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static MainForm StartDemo()
        {
            MessageClass.SourceType = "NSF";
            return new MainForm("DEMO", "100");
        }

        public static bool PressKey(MainForm p_objForm, Keys p_keyData)
        {
            object[] arrArgs = { new Message(), p_keyData };
            return (bool)typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_objForm, arrArgs);
        }
    }
}
