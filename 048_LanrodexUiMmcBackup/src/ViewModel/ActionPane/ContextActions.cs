/*
 * Bundles the actions offered for a selection. Explicit properties and delete actions are combined
 * with any additional ones into a single ActionsList, built once.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane
{
    public class ContextActions
    {
        public static readonly ContextActions Empty =
            new ContextActions(Enumerable.Empty<CompositeAction>(), CompositeAction.Empty, CompositeAction.Empty);

        public ContextActions(IEnumerable<CompositeAction> additionalActions, CompositeAction propertiesAction, CompositeAction deleteAction)
        {
            Guard.CheckNotNull(additionalActions, "additionalActions");
            PropertiesAction = Guard.GetNotNull(propertiesAction, "propertiesAction");
            DeleteAction = Guard.GetNotNull(deleteAction, "deleteAction");
            // The order is fixed: additional actions first, then delete, then properties. Entries
            // equal by reference to CompositeAction.Empty are then dropped, so
            // ContextActions.Empty ends up with an empty list.
            var actions = additionalActions.Concat(new[] { DeleteAction, PropertiesAction });
            var nonEmptyActions = actions.Where(action => action != CompositeAction.Empty);
            // Materialising into an array means later changes to the additionalActions sequence
            // are not seen.
            ActionsList = nonEmptyActions.ToArray();
        }

        public CompositeAction PropertiesAction { get; private set; }
        public CompositeAction DeleteAction { get; private set; }
        public IEnumerable<CompositeAction> ActionsList { get; private set; }
    }
}
