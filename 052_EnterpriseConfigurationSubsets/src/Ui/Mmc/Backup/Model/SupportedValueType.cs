using System;


namespace Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model
{
    /// <summary>
    /// Value kinds for filter values, numbered 0 to 4 in declaration order.
    /// </summary>
    public enum SupportedValueType
    {
        Integer,
        Decimal,
        Varchar,
        DateAndTime,
        DictionaryItem
    }
}
