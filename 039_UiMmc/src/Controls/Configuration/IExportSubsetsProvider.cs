/*
 * Supplies the read-only list of subset types to be exported.
 */
using System;
using System.Collections.ObjectModel;

namespace Ui.Mmc.Controls.Configuration
{
    public interface IExportSubsetsProvider
    {
        ReadOnlyCollection<Type> GetExportedSubsets();
    }
}
