/*
 * Converts between a single string value and an IFullyQualifiedFilter in both directions.
 * RequiresValue says whether a value is needed.
 */
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
    public interface IPredefinedFilter
    {
        bool RequiresValue { get; }

        IFullyQualifiedFilter BuildFilterFromValue(string value);

        string ExtractValueFromFilter(IFullyQualifiedFilter filter);
    }
}
