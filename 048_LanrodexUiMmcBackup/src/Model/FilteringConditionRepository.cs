using System;
using System.Collections.Generic;
using System.Linq;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;
using BackupServices.ClientFacade;
using Lanrodex.Ui.Mmc.Backup.Db;
using Enterprise.Common.Collections;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Holds all conditions supported by Backup Cleaner column editor.
    /// </summary>
    public class FilteringConditionRepository
    {
        #region .ctor

        /// <summary>
        /// The collection is kept by reference; definitions added to it later become visible to
        /// every lookup.
        /// </summary>
        public FilteringConditionRepository( ICollection< FilteringConditionDefinition > conditionDefintions )
        {
            Guard.CheckNotNull( conditionDefintions, "conditionDefintions" );

            SupportedConditions = conditionDefintions;
        }
        #endregion
        #region Public properties

        /// <summary>
        /// Gets condition bearing equality meaning.
        /// </summary>
        public ConditionType EqualityCondition
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gets condition bearing list meaning.
        /// </summary>
        public ConditionType EnumeratingCondition
        {
            get;
            set;
        }        
        #endregion    
        #region Indexer    

        /// <summary>
        /// Create FilteringConditionDefinition, suited for specific condition.
        /// </summary>
        public FilteringConditionDefinition this[ ConditionType condition ]
        {
            get
            {
                // Single throws if no definition or more than one matches the condition, unlike
                // FindConditionDefintion, which only rejects a missing one.
                return SupportedConditions.Single( definition => definition.Condition == condition );
            }
        }
        #endregion
        #region Public fields

        /// <summary>
        /// Gets definitions for all supported conditions.
        /// </summary>
        public ICollection< FilteringConditionDefinition > SupportedConditions
        {
            get;
            private set;
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Converts FullyQualifiedFilters to BackuplPropertyConditions.
        /// </summary>
        public BackupPropertyCondition[] ConvertFiltersToLogicalConditions( IEnumerable< IFullyQualifiedFilter > filters )
        {
        	// A null sequence yields an empty array rather than an exception.
        	return ( filters ?? Enumerable.Empty< IFullyQualifiedFilter >( ) ).Select( CreateLogicalConditionFromFilter ).ToArray(  );
        }

        /// <summary>
        /// Creates backup cleaner condition out of filter.
        /// </summary>
        /// <param name="filter">Filter to base condition on.</param>
        public BackupPropertyCondition CreateLogicalConditionFromFilter( IFullyQualifiedFilter filter )
        {
            FilteringConditionDefinition definition = FindConditionDefintion( filter.Condition );
            ILogicalPropertyConditionFactory conditionFactory = definition.LogicalConditionFactory;
            return conditionFactory.CreateCondition( filter.Column, filter.Filter );
        }

        /// <summary>
        /// Finds <see cref="IPropertyFilterFactory"/> for specified condition.
        /// </summary>
        public FilterBackedByUniversalFilterDataHolderFactory LocateFilterFactoryForCondition( ConditionType condition )
        {
            FilteringConditionDefinition definition = FindConditionDefintion( condition );
        	return definition.FilterFactory;
        }

        /// <summary>
        /// Locates condition definition by condition type.
        /// </summary>
        public FilteringConditionDefinition FindConditionDefintion( ConditionType condition )
        {
            FilteringConditionDefinition definition = SupportedConditions.FirstOrDefault( definition1 => definition1.Condition == condition );

            // A condition with no definition raises InvalidOperationException with the condition
            // in the message.
            Guard.CheckNotNull< FilteringConditionDefinition, InvalidOperationException >( definition, () => new InvalidOperationException( "There is no factory for Condition " + condition + "." ));
            return definition;
        }
        
        /// <summary>
        /// Exactly one id gives an equality filter, any other count gives an enumerating one, so an
        /// empty array yields an enumerating filter with no selected entries.
        /// </summary>
        public IFullyQualifiedFilter CreateFilterSelectingObjectsByIds( int[] objectIds )
        {
            Guard.CheckNotNull( objectIds, "objectIds" );
            
            ConditionType condition = objectIds.Length == 1 ? EqualityCondition : EnumeratingCondition;
            
            // Avoid hardcoding constants unencapsulating infrastructure specifics!
            FilteringConditionDefinition definition = this[ condition ];
            FilterBackedByUniversalFilterDataHolderFactory factory = definition.FilterFactory;
            // This changes the Column of the shared factory held by the definition, so it stays
            // set for any later caller.
            factory.Column = IdentityColumnDescriptor.Instance;
            
            FilterBackedByUniversalFilterDataHolder filter = factory.CreateFilter( );
            FilterVarieties.DispatchAction(
                filter,
                f => f.Value = objectIds[ 0 ],
                f => {},
                f => f.SelectedEntries.ReplaceContentWithRange( objectIds ) );

            // The last argument is not used when building conditions, so a fixed text is passed.
            return new FullyQualifiedFilter(
                IdentityColumnDescriptor.Instance
                ,condition
                ,filter
                ,"Unused"
            );
        }

        /// <summary>
        /// Returns true if this backup cleaner filter explicitly
        /// limits the list of objects she works based on their obejct ids.
        /// </summary>
        public bool FilterExplicitlyListsObjectIds( IFullyQualifiedFilter filter )
        {
            // Compares by culture-neutral name, so the display language does not affect the
            // result.
            return ( filter.Column.CultureNeutralName == IdentityColumn.Name )
                && ( filter.Condition == EqualityCondition || filter.Condition == EnumeratingCondition );
        }

        /// <summary>
        /// Extracts object ids if filter explicitly lists them.
        /// </summary>
        public int [ ] ExtractObjectIdsFromFilters( IFullyQualifiedFilter filter )
        {
            // Expects a filter for which FilterExplicitlyListsObjectIds is true; other filters
            // make the casts below throw.
            if ( filter.Condition == EnumeratingCondition )
            {
                return ( ( IEnumeratingPropertyFilter )filter.Filter ).SelectedEntries.ToArray();
            }
            
            // Unboxing to int throws unless the stored value is a boxed int.
            return new[] { ( int )( ( ISingleValuePropertyFilter )filter.Filter ).Value };
        }
        #endregion
    }
}
