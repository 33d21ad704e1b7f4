/*
 * Renders a single-value filter as text by filling FormatTemplate with the column's Name as {0}
 * and the filter value as {1}.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class SimpleFilterTypeConverter : TypeConverter
    {
        public SimpleFilterTypeConverter(string formatTemplate)
        {
            Guard.CheckNotNull(formatTemplate, "formatTemplate");
            FormatTemplate = formatTemplate;
        }

        public string FormatTemplate { get; private set; }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only conversion to string is handled here; other targets go to TypeConverter's own
            // behavior.
            if (destinationType != typeof(String))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            var fullyQualifiedFilter = value as IFullyQualifiedFilter;
            Guard.CheckTrue(fullyQualifiedFilter != null, "value should be of type FullyQualifiedFilter.");
            var singleValuePropertyFilter = fullyQualifiedFilter.Filter as ISingleValuePropertyFilter;
            var val = singleValuePropertyFilter.Value;
            // A null value prints as NULL. For example, template "{0} = {1}" with column Name Size
            // and value 100 gives "Size = 100". The culture governs number and date formatting.
            return String.Format(culture, FormatTemplate, fullyQualifiedFilter.Column.Name, val ?? "NULL" );
        }
    }
}
