/*
 * States a control can be shown in: enabled, disabled or collapsed.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    public enum ControlsAppearanceMode
    {
        Enabled,
        Disabled,
        Collapsed
    }
}
