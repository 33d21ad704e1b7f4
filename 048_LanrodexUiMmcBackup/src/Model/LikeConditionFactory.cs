/*
 * Turns a single-value filter into a text-search BackupPropertyCondition for a column. The encoded
 * filter text is placed inside a configurable format template, and Negated inverts the condition's
 * Equality flag.
 */
using System;
using System.Globalization;
using BackupServices.ClientFacade;
using Enterprise.Common;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
    public class LikeConditionFactory : ILogicalPropertyConditionFactory
    {
        public string LikenerTemplate { get; set; }

        public bool Negated { get; set; }

        public BackupPropertyCondition CreateCondition(IColumnDescriptor column, IPropertyFilter filter)
        {
            // The template is checked before the arguments, so an unconfigured factory fails even
            // when the column and filter are valid.
            if (string.IsNullOrEmpty(LikenerTemplate))
            {
                throw new InvalidOperationException("LikeConditionFactory requires a non-null LikenerTemplate.");
            }
            Guard.CheckNotNull(column, "column");
            var typedFilter = filter as ISingleValuePropertyFilter;
            // Any other filter kind, including null, fails this check, because the as-cast gives
            // null.
            Guard.CheckTrue(typedFilter != null, "LikeConditionFactory expects only ISingleValuePropertyFilter kind of filter.");

            return new BackupPropertyCondition
                {
                    PropertyName = column.CultureNeutralName,
                    ConditionType = BackupPropertyConditionType.TextSearchCondition,
                    Equality = !Negated,
                    ExactValue = StringLikener(typedFilter.Value)
                };
        }

        private string StringLikener(object value)
        {
            // A null value or a value whose text is empty yields an empty ExactValue, and the
            // template is not applied at all.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return String.Empty; 
            }
            // Otherwise the text is encoded by FilterStringsEncoding and passed as the single
            // format argument under the invariant culture.
            return string.Format(CultureInfo.InvariantCulture, LikenerTemplate, FilterStringsEncoding.EncodeString(value.ToString()));
        }
    }
}
