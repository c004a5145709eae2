/*
 * Drives the first wizard step inside a demo MainForm. Files and folders are added straight
 * through AddFiles and AddFolder, while removing and going home use simulated shortcut keys. Each
 * test creates its own form and disposes it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailMigrationWizard.UserControls;
using Xunit;

namespace MailMigrationWizard.Tests
{
    /// <summary>
    /// The first step as MainForm holds it; the tests call what the buttons run once their
    /// dialogs have answered.
    /// </summary>
    public class FirstStepTests
    {
        private static string[] ListedFiles(MainForm p_objForm)
        {
            return p_objForm.m_objFirstStepUsrCntrl.lst_Files.Items.Cast<string>().ToArray();
        }

        [Fact]
        public void AddFilesListsEachChosenFileOnce()
        {
            using (MainForm objForm = WizardTestHelpers.StartDemo())
            {
                objForm.m_objFirstStepUsrCntrl.AddFiles(new[] { "/mail/a.nsf", "/mail/b.nsf" });
                // b.nsf is already listed, so this second call should add nothing.
                objForm.m_objFirstStepUsrCntrl.AddFiles(new[] { "/mail/b.nsf" });
                Assert.Equal(new[] { "/mail/a.nsf", "/mail/b.nsf" }, ListedFiles(objForm));
            }
        }

        [Fact]
        public void AddFolderListsItsNsfFilesBesideThoseAlreadyListed()
        {
            // A new randomly named folder under the temp path keeps other files out of the scan.
            // The finally block deletes it together with its contents.
            string strFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                string strListed = Path.Combine(strFolder, "listed.nsf");
                string strNew = Path.Combine(strFolder, "new.nsf");
                // notes.txt checks that the *.nsf filter in AddFolder leaves other files out.
                foreach (string strFile in new[] { strListed, strNew, Path.Combine(strFolder, "notes.txt") })
                    File.WriteAllText(strFile, "");

                using (MainForm objForm = WizardTestHelpers.StartDemo())
                {
                    objForm.m_objFirstStepUsrCntrl.AddFiles(new[] { strListed });
                    objForm.m_objFirstStepUsrCntrl.AddFolder(strFolder);
                    // listed.nsf stays listed once in its first place, and new.nsf is appended
                    // after it.
                    Assert.Equal(new[] { strListed, strNew }, ListedFiles(objForm));
                }
            }
            finally
            {
                Directory.Delete(strFolder, true);
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedFile()
        {
            using (MainForm objForm = WizardTestHelpers.StartDemo())
            {
                objForm.Show();
                objForm.m_objFirstStepUsrCntrl.AddFiles(new[] { "/mail/a.nsf", "/mail/b.nsf" });
                objForm.m_objFirstStepUsrCntrl.lst_Files.SelectedIndex = 0;

                // PressKey calls ProcessCmdKey by reflection. A true result means the form handled
                // the key, which for Delete should remove the selected first entry.
                Assert.True(WizardTestHelpers.PressKey(objForm, Keys.Delete));
                Assert.Equal(new[] { "/mail/b.nsf" }, ListedFiles(objForm));
            }
        }

        [Fact]
        public void HomeBringsBackTheFirstStepWithItsList()
        {
            using (MainForm objForm = WizardTestHelpers.StartDemo())
            {
                FirstStepUsrCntrl objFirstStep = objForm.m_objFirstStepUsrCntrl;
                objFirstStep.AddFiles(new[] { "/mail/a.nsf" });
                // Emptying panel_Main stands for having left the first step. Alt+Home must then
                // put back the same control instance, so its list survives.
                objForm.panel_Main.Controls.Clear();

                Assert.True(WizardTestHelpers.PressKey(objForm, Keys.Alt | Keys.Home));
                Assert.Same(objFirstStep, objForm.panel_Main.Controls.Cast<Control>().Single());
                Assert.Equal(new[] { "/mail/a.nsf" }, ListedFiles(objForm));
            }
        }
    }
}
