using System;
using System.ComponentModel;
using System.Globalization;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;
using Enterprise.Common;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Provides filter-to-string conversion for a pair of filter descriptors in interval filter.
    /// </summary>
    public class IntervalFilterTypeConverter : TypeConverter
    {
        #region .ctor

        /// <summary>
        /// Creates instance of <see cref="IntervalFilterTypeConverter"/>, bearing specified interval condition <paramref name="formatTemplate"/>.
        /// </summary>
        public IntervalFilterTypeConverter( string formatTemplate )
        {
            Guard.CheckNotNull( formatTemplate, "formatTemplate" );
            FormatTemplate = formatTemplate;
        }
        #endregion
        #region Implementation of TypeConverter

        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
        {
            if ( destinationType != typeof( string ) )
                return base.ConvertTo( context, culture, value, destinationType );

            IFullyQualifiedFilter filter = value as IFullyQualifiedFilter;
            Guard.CheckTrue( null != filter, "value should be of type FullyQualifiedFilter." );

            // Assumes an interval filter; any other filter leaves this null and the next line
            // throws NullReferenceException.
            IIntervalPropertyFilter intervalFilter = filter.Filter as IIntervalPropertyFilter;
            object min = intervalFilter.MinValue;
            object max = intervalFilter.MaxValue;

            // The template gets three arguments: {0} column name, {1} minimum, {2} maximum. A
            // missing bound prints as NULL.
            return string.Format( culture, FormatTemplate, filter.Column.Name, min ?? "NULL", max ?? "NULL" );
        }
        #endregion
        #region properties

        /// <summary>
        /// Gets the format template.
        /// </summary>
        public string FormatTemplate
        {
            get;
            private set;
        }
        #endregion
    }
}
