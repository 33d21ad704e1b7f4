namespace Ui.Mmc
{
    /// <summary>
    /// The console's own display strings (Resources.resx beside this file), read by its XAML.
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Ui.Mmc.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static string CYTAZO_Agreement_PrintDlg_PrintButton
        {
            get { return ResourceManager.GetString("CYTAZO_Agreement_PrintDlg_PrintButton"); }
        }

        public static string CYTAZO_Agreement_PrintDlg_CloseButton
        {
            get { return ResourceManager.GetString("CYTAZO_Agreement_PrintDlg_CloseButton"); }
        }
    }
}
