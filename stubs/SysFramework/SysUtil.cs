// Stand-in for the maker's SysFramework.Tools library, which can't be had: only the members that
// the wizard calls, with message boxes, an about box and the pre-requisite checks of its own.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysFramework.Tools
{
    public enum Choice
    {
        OK,
        YESNO
    }

    public enum IconType
    {
        Error,
        Information,
        Question
    }

    public enum ExportAS
    {
    }

    /// <summary>
    /// The items that CheckPrerequisite looks for.
    /// </summary>
    public class Requisite
    {
        public bool AccessToFileSystem;
        public bool LotusNotes;
        public bool NLSXBE;
        public bool Outlook;
        public bool Redemption;
    }

    public static class SysUtil
    {
        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage)
        {
            return ShowAlert(p_strTitle, p_strMessage, Choice.OK, IconType.Information);
        }

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_Choice, IconType p_IconType)
        {
            MessageBoxButtons objButtons = p_Choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            MessageBoxIcon objIcon = MessageBoxIcon.Information;
            if (p_IconType == IconType.Error)
                objIcon = MessageBoxIcon.Error;
            else if (p_IconType == IconType.Question)
                objIcon = MessageBoxIcon.Question;
            return MessageBox.Show(p_strMessage, p_strTitle, objButtons, objIcon);
        }

        /// <summary>
        /// Shows a modal about box with the four values it is given.
        /// </summary>
        public static void ShowAboutUs(string p_strCompany, string p_strAppName, string p_strVersion, string p_strUrl)
        {
            using (Form objAbout = new Form())
            {
                Label lblDetails = new Label();
                lblDetails.AutoSize = true;
                lblDetails.Location = new Point(20, 20);
                lblDetails.Text = p_strAppName + "\nVersion " + p_strVersion + "\n" + p_strCompany + "\n" + p_strUrl;

                Button btnOK = new Button();
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnOK.Location = new Point(20, 110);

                objAbout.Text = "About " + p_strAppName;
                objAbout.FormBorderStyle = FormBorderStyle.FixedDialog;
                objAbout.StartPosition = FormStartPosition.CenterParent;
                objAbout.MaximizeBox = false;
                objAbout.MinimizeBox = false;
                objAbout.ClientSize = new Size(360, 150);
                objAbout.Controls.Add(lblDetails);
                objAbout.Controls.Add(btnOK);
                objAbout.AcceptButton = btnOK;
                objAbout.ShowDialog();
            }
        }

        /// <summary>
        /// Checks each item that p_objRequisite asks for and reports each as found or missing; with
        /// p_blnCheckOnce the report shows only when an item is missing.
        /// </summary>
        public static void CheckPrerequisite(Requisite p_objRequisite, bool p_blnCheckOnce)
        {
            StringBuilder sbReport = new StringBuilder();
            bool blnAllFound = true;

            if (p_objRequisite.AccessToFileSystem)
                AddToReport(sbReport, "Access to file system", CanWriteFileSystem(), ref blnAllFound);
            if (p_objRequisite.LotusNotes)
                AddToReport(sbReport, "Lotus Notes", Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Lotus\Notes", "Path", null) != null, ref blnAllFound);
            if (p_objRequisite.NLSXBE)
            {
                using (RegistryKey objKey = Registry.ClassesRoot.OpenSubKey("Lotus.NotesSession"))
                    AddToReport(sbReport, "Lotus Notes COM classes (NLSXBE)", objKey != null, ref blnAllFound);
            }

            if (!p_blnCheckOnce || !blnAllFound)
                ShowAlert("Check Pre-requisite", sbReport.ToString(), Choice.OK, blnAllFound ? IconType.Information : IconType.Error);
        }

        private static void AddToReport(StringBuilder p_sbReport, string p_strItem, bool p_blnFound, ref bool p_blnAllFound)
        {
            p_sbReport.AppendLine(p_strItem + ": " + (p_blnFound ? "found" : "missing"));
            p_blnAllFound &= p_blnFound;
        }

        private static bool CanWriteFileSystem()
        {
            try
            {
                string strFile = Path.Combine(Application.StartupPath, Path.GetRandomFileName());
                File.WriteAllText(strFile, "");
                File.Delete(strFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
