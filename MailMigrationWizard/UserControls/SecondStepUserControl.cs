using System.Windows.Forms;

namespace MailMigrationWizard.UserControls
{
    /// <summary>
    /// The wizard's second step; nothing in this code creates it yet.
    /// </summary>
    public class SecondStepUserControl : UserControl
    {
    }
}
