using System.Windows;
using System.Windows.Controls;
using Enterprise.Common;

namespace PostInstallationWizard.Themes
{
    /// <summary>
    /// Interaction logic for Generic.xaml
    /// </summary>
    public partial class Generic : ResourceDictionary
    {

    }
}
