/*
 * Holds one filter value: a SupportedValueType plus one slot per value kind. Nothing here ties
 * ValueType to the slot that is filled.
 */
using System;


namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    public interface IStrictlyTypedValue
    {
        SupportedValueType ValueType { get; set; }

        long? IntegerValue { get; set; }

        decimal? DecimalValue { get; set; }

        string StringValue { get; set; }

        DateTime? DateTimeValue { get; set; }

        int? DictionaryValue { get; set; }
    }
}
