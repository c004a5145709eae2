using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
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
        /// Mono keeps the config as it was first read in a process (RefreshSection does not
        /// reload it), so it says IsFirstRun before any test runs.
        /// </summary>
        [ModuleInitializer]
        public static void SetFirstRun()
        {
            Configuration objConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            objConfig.AppSettings.Settings["IsFirstRun"].Value = "true";
            objConfig.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static MainForm StartDemo(string p_strActivationCode = "100")
        {
            MessageClass.SourceType = "NSF";
            return new MainForm("DEMO", p_strActivationCode);
        }

        public static bool PressKey(MainForm p_objForm, Keys p_keyData)
        {
            object[] arrArgs = { new Message(), p_keyData };
            return (bool)typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_objForm, arrArgs);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler run a method when the test assembly loads; net48 does not declare it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
