/*
 * Keeps the list of chosen NSF files. The Add File and Add Folder buttons open a dialog and pass
 * the chosen paths through AddFiles, which skips any path already listed. Remove drops the
 * selected entries. Exceptions from the dialog handlers are written to MainForm's static log
 * instead of being shown.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace MailMigrationWizard.UserControls
{
    /// <summary>
    /// First wizard step: the list of Lotus Notes databases (NSF files) chosen so far. MainForm
    /// presses its buttons from the File menu and the shortcut keys.
    /// </summary>
    public partial class FirstStepUsrCntrl : UserControl
    {
        string CLASS_NAME = "FirstStepUsrCntrl";

        public FirstStepUsrCntrl(MainForm p_objMainForm, bool p_IsDemoVersion)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds each file that is not in the list yet.
        /// </summary>
        public void AddFiles(string[] p_arrFiles)
        {
            // Each path is checked after the ones before it have been added, so repeats inside
            // p_arrFiles are dropped as well. For example, {a, b} and then {b} leaves a, b.
            foreach (string strFile in p_arrFiles)
            {
                if (!lst_Files.Items.Contains(strFile))
                    lst_Files.Items.Add(strFile);
            }
        }

        public void AddFolder(string p_strFolderPath)
        {
            // GetFiles without a SearchOption looks only in the folder itself, not in its
            // subfolders. A missing or unreadable folder throws here, and the button handler
            // catches and logs it.
            AddFiles(Directory.GetFiles(p_strFolderPath, "*.nsf"));
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog objFileDialog = new OpenFileDialog())
                {
                    // Multiselect lets one dialog return several paths in FileNames.
                    objFileDialog.Filter = "Lotus Notes Database (*.nsf)|*.nsf";
                    objFileDialog.Multiselect = true;
                    if (objFileDialog.ShowDialog() == DialogResult.OK)
                        AddFiles(objFileDialog.FileNames);
                }
            }
            catch (Exception objException)
            {
                MainForm.m_objLogFile.Error(CLASS_NAME + "->btnAddFiles_Click(): ", objException);
            }
        }

        private void btn_AddFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog objFolderDialog = new FolderBrowserDialog())
                {
                    if (objFolderDialog.ShowDialog() == DialogResult.OK)
                        AddFolder(objFolderDialog.SelectedPath);
                }
            }
            catch (Exception objException)
            {
                MainForm.m_objLogFile.Error(CLASS_NAME + "->btn_AddFolder_Click(): ", objException);
            }
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing items changes SelectedItems, which is
            // being enumerated. With nothing selected, nothing is removed.
            foreach (object objItem in new ArrayList(lst_Files.SelectedItems))
                lst_Files.Items.Remove(objItem);
        }
    }
}
