using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Defines <see cref="IPropertyFilter"/> suitable for filtering operations using specific condition type.
    /// </summary>
    public sealed class FilteringConditionDefinition
    {
        #region .ctor

        /// <summary>
        /// Creates instance of <see cref="FilteringConditionDefinition"/> bearing specified <paramref name="condition"/>,
        /// <paramref name="filterFactory"/> and <paramref name="logicalConditionFactory"/>.
        /// </summary>
        public FilteringConditionDefinition(
              ConditionType condition
            , FilterBackedByUniversalFilterDataHolderFactory filterFactory
            , ILogicalPropertyConditionFactory logicalConditionFactory )
        {
            // The condition is not checked, since it is a value type.
            Guard.CheckNotNull( filterFactory, "filterFactory" );
            Guard.CheckNotNull( logicalConditionFactory, "logicalConditionFactory" );

            Condition = condition;

            FilterFactory = filterFactory;
            LogicalConditionFactory = logicalConditionFactory;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets logical condition type.
        /// </summary>
        public ConditionType Condition
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets filter factory.
        /// </summary>
        public FilterBackedByUniversalFilterDataHolderFactory FilterFactory
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets logical condition factory.
        /// </summary>
        public ILogicalPropertyConditionFactory LogicalConditionFactory
        {
            get;
            private set;
        }
        #endregion
    }
}
