/*
 * Holds the element, attribute and value names of the XML statistics format as compile-time
 * constants, so code that reads or writes that format shares one spelling of each.
 */
namespace Statistics.MetadataGenerator
{
    /// <summary>
    /// Contains string constants association with the XML schema.
    /// </summary>
    static class DataSchemaXmlStrings
    {
        public const string RootElement = "statsformat";
        public const string ComponentElement = "component";
        public const string GroupingElement = "grouping";
        public const string GroupingItemElement = "item";
        public const string KeyElement = "key";
        public const string AccumulatorElement = "accumulator";
        public const string CounterElement = "counter";
        public const string TableNameElement = "table_name";
        /// <summary>
        /// Has the same value as GroupingItemElement, so matching on the element name alone cannot
        /// tell the two kinds of item apart.
        /// </summary>
        public const string EnumItemElement = "item";
        public const string NameAttribute = "name";
        public const string TypeAttribute = "type";
        public const string StoringAttribute = "storing";
        public const string EnumType = "enum";
        public const string StringType = "string";
        public const string TrueValue = "true";
        public const string FalseValue = "false";
    }
}
