/*
 * Fills one dictionary, at construction, with nine keystrokes, each mapped to an action name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MailMigrationWizard
{
    /// <summary>
    /// Maps each shortcut key, as (int)Keys with its modifiers, to the action name that
    /// MainForm.ProcessCmdKey switches on.
    /// </summary>
    public class ClassResourceManager
    {
        public Dictionary<int, string> m_dictShortcutKeys = new Dictionary<int, string>();

        public ClassResourceManager()
        {
            // Keys.Alt | Keys.A gives a single int, so Alt+A and a plain A are separate entries.
            // Dictionary.Add throws if the same key code is added twice.
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.A), "AddFile");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.F), "AddFolder");
            m_dictShortcutKeys.Add((int)Keys.Delete, "Remove");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.F4), "CloseApplication");
            m_dictShortcutKeys.Add((int)Keys.F1, "Help");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.U), "AboutUs");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.B), "Buy");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.P), "CheckPrerequisite");
            m_dictShortcutKeys.Add((int)(Keys.Alt | Keys.Home), "Home");
        }
    }
}
