/*
 * Abstract base for one filter line's editor: subclasses report whether they can be applied,
 * re-edited or discarded, convert to and from an IFullyQualifiedFilter, and reset.
 */
#region

using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

#endregion

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel
{
    public abstract class IndividualFilterViewModel : ViewModelBase
    {
        public abstract bool IsApplicable { get; }
        public abstract bool IsReEditable { get; }
        public abstract bool CanBeDiscarded { get; }
        public abstract IFullyQualifiedFilter DescribeSelf();
        public abstract void LoadFrom(IFullyQualifiedFilter filter);
        public abstract void Reset();
    }
}
