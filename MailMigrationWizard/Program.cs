/*
 * Starts the wizard by first reading product names and settings from the executable's appSettings
 * into MessageClass. Only when exactly two arguments are given does it go on: it refuses to start
 * if another copy is running and otherwise shows MainForm with those arguments. Configuration is
 * read first so that strAppName is already set for the duplicate-instance alert. Errors while
 * reading configuration are swallowed and leave the MessageClass fields null, and exceptions in
 * Main itself are logged through log4net.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using SysFramework.Tools;
using System.Diagnostics;
using log4net;

namespace MailMigrationWizard
{
    static class Program
    {
        #region ApplicationMainEntryPoint
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        #region Main
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                ProductDetail();

                // With any other argument count the program ends silently and no window appears.
                // args[0] is passed on as the user name and args[1] as the machine ID.
                if(args.Length == 2)
                {
                    string strUserName = args[0];
                    string strMachineID = args[1];

                    if (CheckIfAppRunning())
                    {
                        SysUtil.ShowAlert(MessageClass.strAppName, "Another instance of " + MessageClass.strAppName + " is already running. Please close the previous instance and try it again.", Choice.OK, IconType.Error);
                        return;
                    }

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainForm(strUserName, strMachineID));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailMigrationWizard.Program", ex);
            }
        }
            #endregion Main
        #endregion ApplicationMainEntryPoint
        #region Methods

        /// <summary>
        /// Both steps share one local collection: decryptConfigSection fills it and GetSettingValue
        /// reads it, so their order matters. If the first step fails, the collection stays null,
        /// Count throws in the second step, and no field is set.
        /// </summary>
        static void ProductDetail()
        {
            KeyValueConfigurationCollection m_keyValueCollection = null;
            try
            {
                decryptConfigSection(ref m_keyValueCollection);

                GetSettingValue(ref m_keyValueCollection);
            }
            catch (Exception)
            {
            }
        }

        public static void decryptConfigSection(ref KeyValueConfigurationCollection m_keyValueCollection)
        {
            try
            {
                System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection securitySection = configuration.GetSection(MessageClass.AppSeeting);

                // UnprotectSection decrypts the section only in this in-memory Configuration;
                // nothing here saves it back.
                if (securitySection.SectionInformation.IsProtected)
                    securitySection.SectionInformation.UnprotectSection();

                // Select the collection of keys in the appSettings section.
                m_keyValueCollection = configuration.AppSettings.Settings;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each key is read through the indexer, which returns null for an absent key. A missing
        /// key therefore throws at .Value, and only the fields assigned before it keep their
        /// values.
        /// </summary>
        public static void GetSettingValue(ref KeyValueConfigurationCollection m_keyValueCollection)
        {
            try
            {
                // A second Configuration object is opened here, but the values are read from the
                // collection passed in, not from this object.
                System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection securitySection = configuration.GetSection(MessageClass.AppSeeting);

                if (m_keyValueCollection.Count != 0)
                {
                    if (securitySection.SectionInformation.IsProtected)
                        securitySection.SectionInformation.UnprotectSection();

                   MessageClass.CompanyName = m_keyValueCollection[MessageClass.Company].Value;
                   MessageClass.ProductName = m_keyValueCollection[MessageClass.Product].Value;
                   MessageClass.strAppName = MessageClass.CompanyName + " " + MessageClass.ProductName;

                   MessageClass.strAppVersion = m_keyValueCollection[MessageClass.Version].Value;
                   MessageClass.strAppTitle = MessageClass.strAppName + " " + MessageClass.strAppVersion;

                   MessageClass.SourceType = m_keyValueCollection[MessageClass.ScanFile].Value;

                   MessageClass.BuyLink = m_keyValueCollection["BuyLink"].Value;
                   MessageClass.ExportType = m_keyValueCollection["ExportType"].Value;
                   MessageClass.NoOFExportOption = m_keyValueCollection["NoOFExportOption"].Value;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clears the caller's variable through ref once the values are copied, whether or
                // not reading succeeded.
                m_keyValueCollection = null;
            }
        }

        #endregion Methods

        #region UDF 
        /// <summary>
        /// Logger shared by Main and CheckIfAppRunning.
        /// </summary>
        private static ILog m_objLogFile = LogManager.GetLogger("MailMigrationWizard.Program");

        /// <summary>
        /// Counts processes that share the current process's name. This process is one of them, so
        /// a count above one means another copy, or any other executable with the same name, is
        /// running. On an exception it logs the error and returns false, so the wizard starts
        /// anyway.
        /// </summary>
        private static bool CheckIfAppRunning()
        {
            bool blnIsRunning = false;
            try
            {
                string strProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                Process[] processes = System.Diagnostics.Process.GetProcessesByName(strProcessName);

                if (processes.Length > 1)
                    blnIsRunning = true;
            }
            catch (Exception p_exc)
            {
                m_objLogFile.Error("MailMigrationWizard.Program->CheckIfAppRunning(): ", p_exc);
            }

            return blnIsRunning;
        }
        #endregion
    }
}
