namespace Enterprise.Statistics.MetadataGenerator
{
    /// <summary>
    /// Holds XML strings for parsing requests schema.
    /// </summary>
    internal static class RequestSchemaXmlStrings
    {
        /// <summary>
        /// The root element.
        /// </summary>
        public const string RootElement = "requests";

        /// <summary>
        /// The request element.
        /// </summary>
        public const string RequestElement = "request";

        /// <summary>
        /// The name of component element.
        /// </summary>
        public const string ComponentNameElement = "component_name";

        /// <summary>
        /// The request type element.
        /// </summary>
        public const string RequestTypeElement = "request_type";

        /// <summary>
        /// The fixed key element.
        /// </summary>
        public const string FixedKeyElement = "fixed_keys";
        
        /// <summary>
        /// The fields list root element.
        /// </summary>
        public const string FieldsListRootElement = "Root";

        /// <summary>
        /// The grouping keys element.
        /// </summary>
        public const string GroupingKeysElement = "grouping_keys";

        /// <summary>
        /// The top_name element.
        /// </summary>
        public const string TopNameElement = "top_name";

        /// <summary>
        /// The top_n element.
        /// </summary>
        public const string TopCountElement = "top_n";

        /// <summary>
        /// The id attribute.
        /// </summary>
        public const string IdAttribute = "id";

        /// <summary>
        /// The grouping request type.
        /// </summary>
        public const string GroupingRequestType = "0";

        /// <summary>
        /// The top-n request type.
        /// </summary>
        public const string TopRequestType = "1";
    }
}
