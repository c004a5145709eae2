namespace MailMigrationWizard.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("MailMigrationWizard.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap FirstStep { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("FirstStep"); } }
        internal static System.Drawing.Bitmap m_exit { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("m_exit"); } }
        internal static System.Drawing.Bitmap helpp { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("helpp"); } }
        internal static System.Drawing.Bitmap About { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("About"); } }
        internal static System.Drawing.Bitmap buy { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buy"); } }
        internal static System.Drawing.Bitmap alert32 { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("alert32"); } }
        internal static System.Drawing.Bitmap m_home { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("m_home"); } }
    }
}
