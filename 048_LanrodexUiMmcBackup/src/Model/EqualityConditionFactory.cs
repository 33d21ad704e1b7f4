/*
 * Builds a backend BackupPropertyCondition from a single-value filter on a column, choosing how to
 * build it by the column's data type name. CreateCondition looks that name up in the injected map,
 * calls the maker it finds with the filter and the Negated flag, and then sets the column's
 * culture-neutral name on the result. The static properties supply makers for that map: a plain
 * equality, an encoded-string equality, a one-point interval, a one-item enumeration and a
 * DateTime interval. Each maker turns the negation flag into the condition's own equality or
 * exclusion field.
 */
using System;
using System.Collections.Generic;
using BackupServices.ClientFacade;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Lanrodex.Ui.Mmc.Backup.Utilities;
using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class EqualityConditionFactory : ILogicalPropertyConditionFactory
    {
        #region .ctor

        /// <summary>
        /// The map is keyed by IColumnDescriptor.DataType.TypeName and is kept by reference, so
        /// entries added to it later are seen by CreateCondition.
        /// </summary>
        public EqualityConditionFactory( IDictionary<string, Func<ISingleValuePropertyFilter, bool, BackupPropertyCondition>> dataTypeToConditionMakerMap )
        {
            Guard.CheckNotNull( dataTypeToConditionMakerMap, "dataTypeToConditionMakerMap" );
            
            _dataTypeToConditionMakerMap = dataTypeToConditionMakerMap;
        }

        #endregion
        #region Implementation of ILogicalPropertyConditionFactory

        /// <summary>
        /// 	<see cref="Lanrodex.Ui.Mmc.Backup.Model.ILogicalPropertyConditionFactory.Negated"/>
        /// </summary>
        public bool Negated { get; set; }

        /// <summary>
        /// 	<see cref="Lanrodex.Ui.Mmc.Backup.Model.ILogicalPropertyConditionFactory.CreateCondition"/>
        /// </summary>
        public BackupPropertyCondition CreateCondition( IColumnDescriptor column, IPropertyFilter filter )
        {
            Guard.CheckNotNull( column, "column" );
            // A null filter, or a filter of any other kind, makes the as-cast yield null, and the
            // check below then fails.
            ISingleValuePropertyFilter singleValueFilter = filter as ISingleValuePropertyFilter;
            Guard.CheckTrue( null != singleValueFilter, "EqualityConditionFactory expects only ISingleValuePropertyFilter kind of filter." );

            string dataType = column.DataType.TypeName;
            
            Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > conditionMaker;
            // A type name with no maker in the map raises InvalidOperationException naming that
            // type, instead of producing a condition.
            if ( !_dataTypeToConditionMakerMap.TryGetValue( dataType, out conditionMaker ) )
            {
                string message = "EqualityConditionFactory does not know how to produce condition for BackupPropertyType " + dataType;
                throw new InvalidOperationException( message );
            }

            // The makers leave PropertyName unset, so it is filled here with the column's
            // culture-neutral name.
            BackupPropertyCondition condition = conditionMaker( singleValueFilter, Negated );
            condition.PropertyName = column.CultureNeutralName;
            
            return condition;
        }

        #endregion
        #region Factory methods    

        /// <summary>
        /// Creates function f so that f( filter, negated ) produces equality condition.
        /// </summary>
        public static Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > MakeEqualityCondition
        {
            get
            {
                // Negation flips Equality. For example, a filter value of 5 with negateEquality
                // false gives Equality true and ExactValue 5; with negateEquality true it gives
                // Equality false.
                return ( ISingleValuePropertyFilter filter, bool negateEquality ) =>
                       new BackupPropertyCondition {
                       ConditionType = BackupPropertyConditionType.SingleValueCondition 
                       ,Equality = !negateEquality 
                       ,ExactValue = filter.Value
                };
            }
        }

        /// <summary>
        /// Creates function f so that f( filter, negated ) produces equality condition for string
        /// encoded for filtering.
        /// </summary>
        public static Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > MakeStringEqualityCondition
        {
            get
            {
                // A null value becomes an empty string. The value's string form is then passed
                // through FilterStringsEncoding.EncodeString before it is stored as ExactValue.
                return ( ISingleValuePropertyFilter filter, bool negateEquality ) =>
                       new BackupPropertyCondition {
                       	ConditionType = BackupPropertyConditionType.SingleValueCondition 
                       	,Equality = !negateEquality 
                       	,ExactValue = FilterStringsEncoding.EncodeString( ( filter.Value ?? string.Empty ).ToString() )
                };
            }
        }

        /// <summary>
        /// Creates function f so that f( filter, negative ) produces
        /// condition for autorhythmical queries representation.
        /// </summary>
        public static Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > MakeScalarCondition
        {
            get
            {
                // Equality is expressed as an interval whose two ends are both the filter value.
                // Negation sets both exclusion flags, so a value of 7 gives the interval from 7 to
                // 7 with both ends excluded.
                return ( ISingleValuePropertyFilter filter, bool negateEquality ) =>
                       new BackupPropertyCondition
                        {
                        	ConditionType = BackupPropertyConditionType.IntervalCondition 
                        	,MinValue = filter.Value
                        	,ExcludeMinValue = negateEquality
                        	,MaxValue = filter.Value
                        	,ExcludeMaxValue = negateEquality}
                ;
            }
        }

        /// <summary>
        /// Creates function f so that f( filter, negated ) produces
        /// condition for dictionary queries representation.
        /// </summary>
        public static Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > MakeDictionaryCondition
        {
            get
            {
                // Negation excludes the listed value, as it excludes the interval in the DateTime
                // maker. Convert.ToInt32 throws if the value is not numeric.
                return ( ISingleValuePropertyFilter filter, bool negateEquality ) =>
                       new BackupPropertyCondition {
                       	ConditionType		= BackupPropertyConditionType.EnumeratingCondition 
                       	,ExcludeInterval	= negateEquality
                       	,ListedValues		= new [] { Convert.ToInt32( filter.Value ) }
                };
            }
        }

        /// <summary>
        /// Creates function f so that f( filter, negative ) produces
        /// condition for DateTime queries representation.
        /// </summary>
        public static Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > MakeDateTimeCondition
        {
            get
            {
                return delegate( ISingleValuePropertyFilter filter, bool negateEquality )
                {
                    // Negation here sets ExcludeInterval, as the dictionary maker does, rather
                    // than the per-end exclusion flags that the scalar maker uses.
                    BackupPropertyCondition result = new BackupPropertyCondition
                                            {
                                            	ExcludeInterval = negateEquality
                                            	,ConditionType = BackupPropertyConditionType.IntervalCondition
                                            };

                    // The cast throws InvalidCastException unless Value is a boxed DateTime.
                    // MinValue is the value itself in UTC, while MaxValue first goes through
                    // GetLastSecondOfDayIfDateOnly, so the two bounds can differ.
                    result.MinValue = ( (DateTime)filter.Value ).ToUniversalTime();
                    result.MaxValue = ( (DateTime)filter.Value ).GetLastSecondOfDayIfDateOnly().ToUniversalTime();
                    return result;
                };
            }
        }
        #endregion
        #region private

        /// <summary>
        /// Maps a data type name to its condition maker; CreateCondition reads it only through
        /// TryGetValue.
        /// </summary>
        private readonly IDictionary< string, Func< ISingleValuePropertyFilter, bool, BackupPropertyCondition > > _dataTypeToConditionMakerMap;

        #endregion
    }
}
