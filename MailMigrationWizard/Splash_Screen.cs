using System.Windows.Forms;

namespace MailMigrationWizard
{
    /// <summary>
    /// Borderless start-up screen with the application title; MainForm.DisplaySplashScreen shows it
    /// for 5 seconds.
    /// </summary>
    public partial class Splash_Screen : Form
    {
        public Splash_Screen()
        {
            InitializeComponent();
            lbl_Title.Text = MessageClass.strAppTitle;
        }
    }
}
