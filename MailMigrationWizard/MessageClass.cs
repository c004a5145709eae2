/*
 * Holds process-wide static settings and names for the migration wizard, plus the data carriers
 * passed into an export. Several fields start null and are filled from the executable's
 * appSettings by Program.GetSettingValue, so read them only after that has run. IsOutlook64Bit
 * launches a helper executable in the startup folder and parses the first two lines it prints.
 * ExportInfo pairs a destination and writer choice with a FilterOptions instance that holds the
 * item types, date ranges and extra settings for one export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using SysFramework.Tools;

namespace MailMigrationWizard
{
    public static class MessageClass
    {
        /// <summary>
        /// Set at startup to strAppName, a space and strAppVersion. It stays null if configuration
        /// reading failed before that point.
        /// </summary>
        public static string strAppTitle = null;
        public static string strAppVersion = null  ;
        public static string strAppName = null;

        public static string strFolderName = "Mail M 2010";

        public static string WriterXmlFilePath = "Writer.xml";
        public static string WriterXMLTagName = "Writer";

        public static string ReaderXMLTagName = "Reader";
        public static string ExportTypeXMLTagName = "ExportOption";

        public static String ReaderName = "NSF";
        public static String ReaderXmlFilePath = "Reader.xml";
        public static string ExportTypeXmlFilePath = "ExportOptions.xml"; 
       

        /// <summary>
        /// Name of the configuration section that Program opens and, if it is protected, unprotects
        /// before reading the keys below.
        /// </summary>
        public static string AppSeeting = "appSettings";
        public static string Company = "Company";
        public static string Product = "Product";
        public static string Version = "Version";

        /// <summary>
        /// CompanyName and ProductName come from the Company and Product keys, and strAppName joins
        /// them with one space, so "X" and "Y" give "X Y".
        /// </summary>
        public static string CompanyName = null;
        public static string ProductName = null;

        public static string ServiceProcessName = "";

        public static string ScanFile = "ScanFile";
        /// <summary>
        /// Filled from the key named by ScanFile, not from a key called SourceType.
        /// </summary>
        public static string SourceType = null;

        public static string BuyLink = null;
        public static string CDTPL = "CDTPL";

        public static string NoOFExportOption = null;

        public static string ExportType = null;

        #region IsOutlook64Bit

        /// <summary>
        /// Any exception is swallowed and the current flag is returned. A missing executable fails
        /// at Start and gives false. Output with only one line sets the flag but throws before the
        /// version is written, so f_strOutlookVersion is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsOutlook64Bit(ref String f_strOutlookVersion)
        {
            bool blnisOutlook64Bit = false;

            try
            {
                string strSysCheckPrerequisites = System.Windows.Forms.Application.StartupPath + "\\SysCheckPrerequisite.exe";
                Process build = new Process();
                build.StartInfo.CreateNoWindow = true;
                build.StartInfo.UseShellExecute = false;
                // Standard output is redirected so that ReadToEnd below can capture the helper's
                // answer. UseShellExecute must be false for that redirection to work.
                build.StartInfo.RedirectStandardOutput = true;
                build.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                build.StartInfo.FileName = strSysCheckPrerequisites;
                build.StartInfo.Arguments = "IsOutlook64Bit";
                build.Start();


                if (System.IO.File.Exists(strSysCheckPrerequisites))
                {

                    // ReadToEnd runs before WaitForExit, so the child cannot block on a full
                    // output pipe while this thread waits for it.
                    string output = build.StandardOutput.ReadToEnd();
                    build.WaitForExit();
                    build.Close();

                    // Splitting on '\n' leaves a '\r' at the end of each line of Windows output,
                    // which is why every line is trimmed of '\r' before use.
                    string[] splitLines = output.Split('\n');
                    if (splitLines != null)
                    {
                        if (splitLines.Length > 0)
                        {
                            // Only a first line equal to "true" after lower-casing counts;
                            // "True\r" passes, while "yes" or an empty output gives false.
                            if (splitLines[0].ToLower().Trim('\r') == "true")
                                blnisOutlook64Bit = true;
                            else
                                blnisOutlook64Bit = false;
                            // Index 1 needs at least two elements. Output "true\r\n" splits into
                            // ["true\r", ""], so the version becomes an empty string.
                            f_strOutlookVersion = splitLines[1].ToLower().Trim('\r');
                        }
                    }

                }
            }

            catch (Exception ex)
            {
            }
            return blnisOutlook64Bit;
            #endregion
        }
    }

    #region Enum

    /// <summary>
    /// Attribute names looked up on reader and writer XML entries, held as static strings rather
    /// than enum values.
    /// </summary>
    static class RdrWriXMlAttributes
    {
        internal static string Name = "Name";
        internal static string Extensions = "Extensions";
        internal static string Dll = "Dll";
        internal static string ClassName = "ClassName";
        internal static string Version = "Version";
        internal static string Visibility = "Visibility";
        internal static string Description = "Description";
    }

    public static class WriterNames
    {
        public static string PSTWriter = "PST";
        public static string EXCHANGEWriter = "EXCHANGE";
        public static string Office365Writer = "Office365";

        public static string MBOXWriter = "MBOX";
    }

    public static class ReaderNames
    {
        public static String NSFReader = "Lotus Notes";
    }

    /// <summary>
    /// Settings for one export, handed to a writer. The Domino fields default to empty strings,
    /// while the other reference fields stay null until they are assigned.
    /// </summary>
    public class ExportInfo
    {
        public string DestFilePath;
        public string DestFileNameWithOutExt;
        public string DestFolderPath;
        public string ShortFolderPath;
        public string WriterName;
        public ExportAS ExpAs;
        public bool SkipSystemFolder;
        public FilterOptions ExportFilterOptions;
        public string SamAccountName;
        public System.Data.DataTable DTExchangeMboxReaderIDMap;
        public bool IsReScanExport = false;

        public string DominoServerName = string.Empty;
        public string DominoClientPassword = string.Empty;
    }

    [Serializable]
    public class FilterOptions
    {
        public bool MailSelected;
        public bool ContactSelected;
        public bool CalendarSelected;
        public bool TaskSelected;
        public bool JournalSelected;

        public bool EmailDateFilter;
        public DateTime EmailFrom;
        public DateTime EmailTo;

        public bool CalendarDateFilter;
        public DateTime CalFrom;
        public DateTime CalTo;

        public bool TaskDateFilter;
        public DateTime TaskFrom;
        public DateTime TaskTo;

        public bool JournalDateFilter;
        public DateTime JournalFrom;
        public DateTime JournalTo;

        public bool ISAdvSettings;
        public bool AdvanceSettingSelected;
        public bool HTMLFormatting;
        public bool FolderHierarchy;

        public bool RemoveEncryption;
        public bool AllDocs;
        public bool DockLinks;
        public bool InetHeader;

        public bool SetSMTP;
        public string SMTPFormat;
        public string DomainName;

        public bool AddCSV;
        public string CSVFilePath;
        public Dictionary<string, string> CSVDictionary;

        public bool FolderMapping;

        public bool IsExcludDupContacts;
        public Dictionary<string, string> objMapFoldDictionary;
        public ArrayList DupContactFields;

        public bool ISSplitPST;
        public string SplitType;
        public int Splitlimit;

        /// <summary>
        /// Only CSVDictionary is allocated, so CSV entries can be added at once.
        /// objMapFoldDictionary and DupContactFields stay null and must be created before use. The
        /// DateTime fields default to DateTime.MinValue and the bools to false.
        /// </summary>
        public FilterOptions()
        {
            CSVDictionary = new Dictionary<string, string>();
            objMapFoldDictionary = null;
            DupContactFields = null;
        }
    }
    #endregion
}
