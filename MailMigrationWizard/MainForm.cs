/*
 * Runs the wizard's main window. The constructor checks a license type and activation code, then
 * either shows a splash screen and calls LaunchApplication, or closes. LaunchApplication builds
 * the designer controls and sets up log4net. On the first run it registers a COM component through
 * regsvr32. On every run it copies a version-matched Interop.Domino.dll next to the executable,
 * deletes two leftover .lnf files and docks the first-step user control in panel_Main. Shortcut
 * keys, menu items and toolbar buttons all route to the same handlers. Closing asks for
 * confirmation unless a cancel or completed flag is set, then kills processes by name and deletes
 * two working folders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Threading;
using log4net;
using TORTEZA.SysMessagingItems;
using System.Resources;
using SysFramework;
using SysFramework.Tools;

namespace MailMigrationWizard
{
    public partial class MainForm : Form
    {
        //Logging Implementation -- this is for error logging in text file
        string CLASS_NAME = "MainForm";
        /// <summary>
        /// Static logger shared by every instance; each message in this class, including the
        /// version and registration notes, is written through Error and so appears at error level.
        /// </summary>
        public static ILog m_objLogFile = log4net.LogManager.GetLogger("MainForm");
        public bool m_IsDemoVersion = false;
        /// <summary>
        /// Built by AddcomponentToMainForm only when SourceType is "NSF", or on demand by the Home
        /// button; until then it is null, and the menu and shortcut handlers that click its buttons
        /// land in their catch blocks.
        /// </summary>
        public UserControls.FirstStepUsrCntrl m_objFirstStepUsrCntrl = null;
        public UserControls.SecondStepUserControl m_objSecondStepUsrCntrl = null;
        private string m_strLNVersion = "";
        /// <summary>
        /// When this or m_bIsCancel is true, MainForm_FormClosing skips the confirmation prompt and
        /// goes straight to cleanup.
        /// </summary>
        public bool m_IsCompleted;
        public bool m_bIsCancel = false;
        /// <summary>
        /// Assigned in LaunchApplication; if that method throws before this point, ProcessCmdKey's
        /// lookup throws, is swallowed, and every key falls back to base handling.
        /// </summary>
        ClassResourceManager m_OBJClassResManger = null;

        /// <summary>
        /// The license type is compared case-insensitively through ToUpper, so a null type throws
        /// out of the constructor; the activation code must match exactly. For example, ("demo",
        /// "101") becomes "DEMO", sets demo mode and launches. ("FULL", "101") shows the activation
        /// alert first, ("FULL", "100") launches silently, and any other code calls Close without
        /// InitializeComponent having run.
        /// </summary>
        public MainForm(string p_LicType, string p_actCode)
        {
            if (p_LicType.ToUpper() == "DEMO")
            {
                m_IsDemoVersion = true;
                if (p_actCode == "100" || p_actCode == "101")
                {
                    DisplaySplashScreen();
                    LaunchApplication();
                }
                else
                    this.Close();
            }
            else if (p_LicType.ToUpper() == "FULL")
            {
                m_IsDemoVersion = false;
                if (p_actCode == "101")
                {
                    SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, "License activated successfully.");
                    DisplaySplashScreen();
                    LaunchApplication();
                }
                else if (p_actCode == "100")
                {
                    DisplaySplashScreen();
                    LaunchApplication();
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                // Reached for any license type other than DEMO or FULL.
                SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, "Error occurs while license validation.", Choice.OK, IconType.Information);
                this.Close();
            }
        }

        /// <summary>
        /// Each step runs in order inside one try block, so an exception skips all later steps and
        /// is only logged; a missing IsFirstRun setting, for instance, throws at ToUpper and leaves
        /// panel_Main without the first-step control.
        /// </summary>
        public void LaunchApplication()
        {
            try
            {
                // InitializeComponent runs here rather than in the constructor, so every designer
                // field stays null until a license branch calls this method.
                InitializeComponent();

                this.DoubleBuffered = true;

                //Logging Implementation
                log4net.Config.XmlConfigurator.Configure();

                // A missing IsFirstRun key makes ToUpper throw; any value other than "true" in any
                // letter case skips registration.
                string IsFirstRun = System.Configuration.ConfigurationManager.AppSettings["IsFirstRun"].ToUpper();
                if (IsFirstRun == "TRUE")
                {
                    registerDll();
                    // Writes "false" back to the executable's config file and refreshes the cached
                    // appSettings section, so later reads in this process see the new value and
                    // registration runs once per config file.
                    Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    configuration.AppSettings.Settings["IsFirstRun"].Value = "false";
                    configuration.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }

                // Runs on every launch, not only the first, so the interop copy always tracks the
                // currently registered Notes version.
                LoadDominoDll();

                //Chk for MaintainSecondStepData and MaintainFirstStepData files and delete them
                if (File.Exists(Path.Combine(Application.StartupPath, "MaintainSecondStepData.lnf")))
                {
                    // Both .lnf files in the startup folder are removed before the first-step
                    // control is created, so that control never sees a copy from an earlier
                    // session.
                    File.Delete(Path.Combine(Application.StartupPath, "MaintainSecondStepData.lnf"));
                }
                if (File.Exists(Path.Combine(Application.StartupPath, "MaintainFirstStepData.lnf")))
                {
                    File.Delete(Path.Combine(Application.StartupPath, "MaintainFirstStepData.lnf"));
                }
                // Created before the first-step control is added, so the shortcut dictionary
                // exists by the time keys can reach ProcessCmdKey.
                m_OBJClassResManger = new ClassResourceManager();
                AddcomponentToMainForm();
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->LaunchApplication()", objException);
            }
        }

        /// <summary>
        /// The raw Keys value, modifiers included, is cast to int and looked up; a hit is mapped to
        /// an action name that runs the same code as the matching menu item or button. For example,
        /// if the dictionary maps Alt+A's value to "AddFile", the first-step control's Add Files
        /// button is clicked and true is returned so no menu shortcut also fires.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string strKey = "";
            bool isKeyProcessed = false;
            try
            {
                // Shortcut keys map the raw Keys value, modifiers included, to an action name.
                // A key not handled here falls through to the normal menu shortcut handling.
                if (m_OBJClassResManger.m_dictShortcutKeys.ContainsKey((int)keyData))
                {
                    m_OBJClassResManger.m_dictShortcutKeys.TryGetValue((int)keyData, out strKey);
                }
                if (!string.IsNullOrEmpty(strKey))
                {
                    switch (strKey)
                    {
                        case "AddFile":
                            m_objFirstStepUsrCntrl.btnAddFiles.PerformClick();
                            isKeyProcessed = true;
                            break;
                        case "CheckPrerequisite":
                            // Passes false for CheckOnce, the same as the menu item.
                            checkPrerequisite(false);
                            isKeyProcessed = true;
                            break;
                        case "AddFolder":
                            m_objFirstStepUsrCntrl.btn_AddFolder.PerformClick();
                            isKeyProcessed = true;
                            break;
                        case "Remove":
                            m_objFirstStepUsrCntrl.btn_Remove.PerformClick();
                            isKeyProcessed = true;
                            break;
                        case "CloseApplication":
                            // If the user answers No, the handler cancels these event args and the
                            // form stays open.
                            MainForm_FormClosing(null, new FormClosingEventArgs(CloseReason.UserClosing, false));
                            // Calling the handler directly does not go through Close, so the form
                            // only ends through what the handler itself does after confirmation.
                            isKeyProcessed = true;
                            break;
                        case "AboutUs":
                            AboutUSToolStripMenuItem_Click(null, new EventArgs());
                            isKeyProcessed = true;
                            break;
                        case "Help":
                            HelpContentsToolStripMenuItem_Click(null, new EventArgs());
                            isKeyProcessed = true;
                            break;
                        case "Home":
                            HomeToolStripBtn_Click(null, new EventArgs());
                            isKeyProcessed = true;
                            break;
                        case "Buy":
                            // In the full version the key is left unhandled and passes to base
                            // processing, where the hidden and disabled Buy menu item does not act
                            // on it.
                            if (m_IsDemoVersion)
                            {
                                BuyToolStripMenuItem_Click(null, new EventArgs());
                                isKeyProcessed = true;
                            }
                            break;
                    }
                }
                else
                    isKeyProcessed = false;
            }
            catch (Exception objException)
            {
            }
            // Base processing runs only for keys not handled above, including after a swallowed
            // exception, which leaves isKeyProcessed false.
            return isKeyProcessed || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only the "NSF" source type creates the first-step control; any other value leaves
        /// panel_Main empty and m_objFirstStepUsrCntrl null until Home is pressed.
        /// </summary>
        private void AddcomponentToMainForm()
        {
            try
            {
                string strSouceType = MessageClass.SourceType;
                switch (strSouceType)
                {
                    case "NSF":
                        m_objFirstStepUsrCntrl = new UserControls.FirstStepUsrCntrl(this, this.m_IsDemoVersion);
                        m_objFirstStepUsrCntrl.Dock = DockStyle.Fill;
                        panel_Main.Controls.Add(m_objFirstStepUsrCntrl);
                        break;
                }
            }
            catch (Exception excep)
            {
                // Only the stack trace is logged here, not the exception message.
                m_objLogFile.Error("Stack Trace: " + excep.StackTrace);
            }
        }

        /// <summary>
        /// Maps the registered Notes version string to a versioned subfolder under Assembly in the
        /// startup folder; an unmatched or empty version uses Default. For example,
        /// "Lotus.NotesSession.7.0" selects Assembly\7.0\Interop.Domino.dll. That file replaces the
        /// copy beside the executable; if the versioned source is missing, the existing copy is
        /// left as it is.
        /// </summary>
        private void LoadDominoDll()
        {
            string AssemblyPath = string.Empty;
            string InterOpAssemblyPath = string.Empty;
                       
            try
            {
                AssemblyPath = Application.StartupPath;

                string strVersion = ReadRegistry();
                // The detected version is logged at error level so it appears in the log on every
                // launch.
                m_objLogFile.Error(CLASS_NAME + "->LN Version: " + strVersion);
                switch (strVersion)
                {
                    case "Lotus.NotesSession.6.5":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\6.5\Interop.Domino.dll");
                        break;
                    case "Lotus.NotesSession.6.53":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\6.53\Interop.Domino.dll");
                        break;
                    case "Lotus.NotesSession.7.0":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\7.0\Interop.Domino.dll");
                        break;
                    default:
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\Default\Interop.Domino.dll");
                        break;
                }
                if (File.Exists(InterOpAssemblyPath))
                {
                    try
                    {
                        if (File.Exists(Path.Combine(AssemblyPath, "Interop.Domino.dll")))
                            File.Delete(Path.Combine(AssemblyPath, "Interop.Domino.dll"));
                    }
                    catch (Exception ex) { }
                    
                    // File.Copy here does not overwrite. If the delete above failed silently,
                    // because the old interop is locked or loaded, this copy throws and the outer
                    // catch logs it, leaving the previous Interop.Domino.dll in place.
                    File.Copy(InterOpAssemblyPath, Path.Combine(AssemblyPath, "Interop.Domino.dll"));
                }                
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->LoadDominoDll()", excep);
            }
        }

        /// <summary>
        /// The splash form is shown on the UI thread and closed after a fixed delay, so startup
        /// always takes at least five seconds longer.
        /// </summary>
        private void DisplaySplashScreen()
        {
            try
            {
                Splash_Screen objScr = new Splash_Screen();
                objScr.Show();
                // Sleep blocks the UI thread for 5 seconds with no message loop running, so the
                // splash is painted once before it.
                Application.DoEvents();
                System.Threading.Thread.Sleep(5000);
                objScr.Close();
            }
            catch (Exception objException)
            {
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + objException.Message);
                m_objLogFile.Error("MainForm->DisplaySplashScreen(): " + objException.StackTrace);
            }
        }

        /// <summary>
        /// If the COM class can be created it is already registered and nothing more happens.
        /// Otherwise the Notes install folder is read from the Path value under HKLM and passed to
        /// RegisterLNCOM; when that value is missing, nothing is registered and nothing is logged.
        /// </summary>
        private void registerDll()
        {
            SysToolsInternalLib.LotusNotesReader m_objReader = null;
            try
            {
                try
                {
                    m_objReader = new SysToolsInternalLib.LotusNotesReaderClass();
                }
                catch (Exception ex)
                { 
                   
                }
                if (m_objReader == null)
                {
                    object strRegisteryData = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Lotus\Notes\", "Path", null);
                    if (strRegisteryData != null)
                    {
                        RegisterLNCOM(strRegisteryData.ToString());
                    }
                }
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->registerDll()", excep);
            }
        }

        /// <summary>
        /// Copies four files from the startup folder into the Notes folder, overwriting existing
        /// copies and skipping any that are missing. It then runs regsvr32 silently on the copied
        /// DLL. Any copy failure throws into the outer catch, so registration is skipped and false
        /// is returned. registerDll ignores the result.
        /// </summary>
        private bool RegisterLNCOM(string p_strLotusNotesPath)
        {
            bool isSuccess = false;
            string strNLSPAth = "";
            try
            {
                strNLSPAth = Application.StartupPath;
                if (File.Exists(Path.Combine(strNLSPAth, "ChilkatRelDll.lib")))
                    File.Copy(Path.Combine(strNLSPAth, "ChilkatRelDll.lib"), Path.Combine(p_strLotusNotesPath, "ChilkatRelDll.lib"),true);

                if (File.Exists(Path.Combine(strNLSPAth, "CkBaseRelDll.lib")))
                    File.Copy(Path.Combine(strNLSPAth, "CkBaseRelDll.lib"), Path.Combine(p_strLotusNotesPath, "CkBaseRelDll.lib"), true);

                if (File.Exists(Path.Combine(strNLSPAth, "lcppn.dll")))
                    File.Copy(Path.Combine(strNLSPAth, "lcppn.dll"), Path.Combine(p_strLotusNotesPath, "lcppn.dll"), true);                

                if (File.Exists(Path.Combine(strNLSPAth, "SysToolsInternal.dll")))
                    File.Copy(Path.Combine(strNLSPAth, "SysToolsInternal.dll"), Path.Combine(p_strLotusNotesPath, "SysToolsInternal.dll"), true);
                
                #region RegisterComponent
                try
                {
                    string strLNreaderPath = Path.Combine(p_strLotusNotesPath, "SysToolsInternal.dll");
                    // The path is quoted so a folder with spaces stays one argument; for a Notes
                    // folder C:\N the arguments are /s "C:\N\SysToolsInternal.dll".
                    string ExcArgs = @"/s " + "\"" + strLNreaderPath + @"""";
                    System.Diagnostics.Process objProcess = new System.Diagnostics.Process();
                    objProcess.StartInfo.FileName = "regsvr32.exe";
                    objProcess.StartInfo.Arguments = ExcArgs;
                    objProcess.StartInfo.UseShellExecute = false;
                    objProcess.StartInfo.CreateNoWindow = true;
                    objProcess.StartInfo.RedirectStandardOutput = true;
                    objProcess.Start();
                    // Blocks the UI thread until regsvr32 ends.
                    objProcess.WaitForExit();
                    // regsvr32 exits with 0 only when the registration succeeded.
                    isSuccess = objProcess.ExitCode == 0;
                    objProcess.Close();
                    if (isSuccess)
                        m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM(): \"SysToolsInternal.dll\" registered successfully.");                    
                }
                catch (Exception excepRegAssembly)
                { }
                #endregion RegisterComponent
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->RegisterLNCOM()", excep);
            }
            return isSuccess;
        }

        /// <summary>
        /// Full versions hide and disable both Buy entries; demo versions keep them. The designer's
        /// fixed-single border and disabled maximize box are then replaced, and the form is sized
        /// to the primary screen's working area. Home starts disabled because the first-step
        /// control is already showing.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {            
            if (this.m_IsDemoVersion)
            {
                this.Text = MessageClass.strAppTitle + " - Demo Version";
            }
            else
            {
                this.Text = MessageClass.strAppTitle + " - Full Version";
                BuyToolStripBtn.Enabled = false;
                BuyToolStripMenuItem.Enabled = false;
                BuyToolStripBtn.Visible = false;
                BuyToolStripMenuItem.Visible = false;
            }

            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.WindowState = FormWindowState.Maximized;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.MaximizeBox = true;

            HomeToolStripBtn.Enabled = false;
        }

        /// <summary>
        /// Reads the CurVer key under HKEY_CLASSES_ROOT and returns the data of the first value
        /// name enumerated, such as "Lotus.NotesSession.7.0". It returns an empty string when the
        /// key is missing, holds no values, or reading throws; LoadDominoDll then maps that empty
        /// string to the Default folder.
        /// </summary>
        public string ReadRegistry()
        {
            string strLotusnoteVersion = string.Empty;
            string LotusNoteSubkey = @"Lotus.NotesSession\CurVer";

            try
            {
                Microsoft.Win32.RegistryKey LotusNoteKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(LotusNoteSubkey);
                if (LotusNoteKey == null)
                {
                    return strLotusnoteVersion;
                }
                string[] arrstrLotusNoteKey = LotusNoteKey.GetValueNames();
                foreach (String strkeys in arrstrLotusNoteKey)
                {
                    strLotusnoteVersion = LotusNoteKey.GetValue(strkeys).ToString();
                    break;
                }
                LotusNoteKey.Close();
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->ReadRegistry()", excep);
            }
            return strLotusnoteVersion;
        }

        /// <summary>
        /// Uses the same version-to-folder mapping as LoadDominoDll, but copies only when no
        /// Interop.Domino.dll exists beside the executable, so an existing copy is never replaced;
        /// a missing source file throws and is logged.
        /// </summary>
        public void LoadDominoAssembly(string p_strNotesVersion)
        {
            string AssemblyPath = string.Empty;
            string InterOpAssemblyPath = string.Empty;

            try
            {
                m_objLogFile.Error(CLASS_NAME + "-> Lotus Notes Version : " + p_strNotesVersion);
                AssemblyPath = Application.StartupPath;

                switch (p_strNotesVersion)
                {
                    case "Lotus.NotesSession.6.5":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\6.5\Interop.Domino.dll");
                        break;
                    case "Lotus.NotesSession.6.53":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\6.53\Interop.Domino.dll");
                        break;
                    case "Lotus.NotesSession.7.0":
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\7.0\Interop.Domino.dll");
                        break;
                    default:
                        InterOpAssemblyPath = Path.Combine(AssemblyPath, @"Assembly\Default\Interop.Domino.dll");
                        break;
                }
                if (!File.Exists(Path.Combine(AssemblyPath, "Interop.Domino.dll")))
                    File.Copy(InterOpAssemblyPath, Path.Combine(AssemblyPath, "Interop.Domino.dll"));
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->LoadDominoAssembly()", excep);
            }
        }

        /// <summary>
        /// ORs two extended window style bits into the parameters from the base class each time the
        /// window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                cp.ExStyle |= 0x00080000;
                return cp;
            }
        }

        /// <summary>
        /// The prompt is skipped when m_bIsCancel or m_IsCompleted is set; answering anything but
        /// Yes cancels the close and skips all cleanup. After confirmation it kills every process
        /// named MailMigrationWCFServiceHost. It then deletes the EncryptFolderName and Temp
        /// folders beside the executing assembly, and finally kills every process named
        /// MailMigrationWizard, whichever instance it belongs to.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Process[] process = null;
            try
            {                
                if (!m_bIsCancel && !this.m_IsCompleted)
                {
                    if (System.Windows.Forms.DialogResult.Yes != ShowMessage("Are you sure you want to close the application?", SysFramework.Tools.Choice.YESNO, SysFramework.Tools.IconType.Question))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                process = Process.GetProcessesByName("MailMigrationWCFServiceHost");
                foreach (Process prs in process)
                {
                    if (prs.ProcessName == "MailMigrationWCFServiceHost")
                    {
                        prs.Kill();
                    }
                }

                //Delete Encrypted File folder
                try
                {
                    // Each folder deletion has its own catch, so a locked Temp or encrypt folder
                    // does not stop the other deletion or the process kill that follows.
                    string strEncryptFolderPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "EncryptFolderName");
                    if (Directory.Exists(strEncryptFolderPath))
                        Directory.Delete(strEncryptFolderPath, true);
                }
                catch (Exception excep) { }

                //Delete Temp folder
                try
                {
                    string strTempFolderPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Temp");
                    if (Directory.Exists(strTempFolderPath))
                        Directory.Delete(strTempFolderPath, true);
                }
                catch (Exception excep) { }

                process = Process.GetProcessesByName("MailMigrationWizard");
                foreach (Process prs in process)
                {
                    if (prs.ProcessName == "MailMigrationWizard")
                    {
                        prs.Kill();
                    }
                }
            }
            catch (Exception excep)
            {
                m_objLogFile.Error(CLASS_NAME + "->MainForm_FormClosing(): ", excep);
            }
        }

        /// <summary>
        /// Returns Ignore when the alert throws; in MainForm_FormClosing that counts as not Yes, so
        /// the close is cancelled.
        /// </summary>
        internal DialogResult ShowMessage(string p_Message, SysFramework.Tools.Choice p_Type, SysFramework.Tools.IconType p_IconType)
        {
            DialogResult objResult = System.Windows.Forms.DialogResult.Ignore;
            try
            {
                objResult = SysFramework.Tools.SysUtil.ShowAlert(MessageClass.strAppName, p_Message, p_Type, p_IconType);
            }
            catch (Exception objException)
            {
            }
            return objResult;
        }

        private void CheckPreReqToolStripMenuItem_Click(object sender, EventArgs e)
        {
            checkPrerequisite(false);
        }

        /// <summary>
        /// Requests the file-system, Notes and NLSXBE checks and turns off the Outlook and
        /// Redemption checks; CheckOnce is passed through unchanged, and both callers in this class
        /// pass false.
        /// </summary>
        private void checkPrerequisite(bool CheckOnce)
        {
            try
            {
                SysFramework.Tools.Requisite objPre = new SysFramework.Tools.Requisite();
                objPre.AccessToFileSystem = true;
                objPre.LotusNotes = true;
                objPre.NLSXBE = true;
                objPre.Outlook = false;
                objPre.Redemption = false;

                SysFramework.Tools.SysUtil.CheckPrerequisite(objPre, CheckOnce);
                Application.DoEvents();
            }
            catch (Exception ex) 
            {
                m_objLogFile.Error(CLASS_NAME + " -> checkPrerequisite() " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
                                

        /// <summary>
        /// Opens whatever the BuyLink app setting holds through the shell; if the setting is
        /// missing or cannot be opened, the failure is logged. BuyToolStripBtn_Click does the same.
        /// </summary>
        private void BuyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["BuyLink"]);
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->BuyToolStripMenuItem_Click(): ", objException);
            }
        }

        /// <summary>
        /// Company, product name and version come from MessageClass and the URL from the ProductUrl
        /// setting; any failure is swallowed without logging.
        /// </summary>
        private void AboutUSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SysFramework.Tools.SysUtil.ShowAboutUs(MessageClass.CompanyName, MessageClass.strAppName,
                                        MessageClass.strAppVersion, System.Configuration.ConfigurationManager.AppSettings["ProductUrl"]);
            }
            catch (Exception excep)
            {
            }
        }

        /// <summary>
        /// Opens the HelpLink app setting the same way as the Help toolbar button; failures are
        /// logged.
        /// </summary>
        private void HelpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->HelpContentsToolStripMenuItem_Click(): ", objException);
            }
        }

        /// <summary>
        /// Close raises FormClosing, so the confirmation and cleanup in MainForm_FormClosing apply
        /// here and to the Exit button.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing panel_Main removes the control without disposing it, so re-adding the kept
        /// first-step control preserves its state; a new one is built only when none exists. Home
        /// is disabled again because the first step is showing.
        /// </summary>
        private void HomeToolStripBtn_Click(object sender, EventArgs e)
        {
            try
            {
                panel_Main.Controls.Clear();

                panel_Step.BackgroundImage = Properties.Resources.FirstStep;
                HomeToolStripBtn.Enabled = false;
                if (m_objFirstStepUsrCntrl != null)
                {                    
                    panel_Main.Controls.Add(m_objFirstStepUsrCntrl);                    
                }
                else
                {                    
                    m_objFirstStepUsrCntrl = new UserControls.FirstStepUsrCntrl(this, this.m_IsDemoVersion);                    
                    m_objFirstStepUsrCntrl.Dock = DockStyle.Fill;                    
                    panel_Main.Controls.Add(m_objFirstStepUsrCntrl);                    
                }
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->HomeToolStripBtn_Click(): ", objException);
            }
        }

        private void ExportToolStripBtn_Click(object sender, EventArgs e)
        {

        }

        private void SupportToolStripBtn_Click(object sender, EventArgs e)
        {

        }

        private void BuyToolStripBtn_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["BuyLink"]);
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->BuyToolStripBtn_Click(): ", objException);
            }
        }

        private void HelpToolStripBtn_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["HelpLink"]);
            }
            catch (Exception objException)
            {
                m_objLogFile.Error(CLASS_NAME + "->HelpToolStripBtn_Click(): ", objException);
            }
        }

        private void ExitToolStripBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards to the first-step control's button; an exception, such as the control still
        /// being null, is swallowed. The Add Folder and Remove handlers below work the same way.
        /// </summary>
        private void AddFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFirstStepUsrCntrl.btnAddFiles.PerformClick();
            }
            catch (Exception ex)
            { }
        }

        private void AddFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFirstStepUsrCntrl.btn_AddFolder.PerformClick();
            }
            catch (Exception ex)
            { }
        }

        private void RemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_objFirstStepUsrCntrl.btn_Remove.PerformClick();
            }
            catch (Exception ex)
            { }
        }
    }
}
