/*
 * Creates a Windows Forms control for a given MMC control host.
 */
using System.Windows.Forms;

namespace Enterprise.Ui.Mmc
{
    public interface IControlFactory
    {
        Control CreateControl(IMmcControlHost mmcControlHost);
    }
}
