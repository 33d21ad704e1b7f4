namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// A filter option a database offers: its name, its id and the range of its value.
    /// </summary>
    public class DataBaseFilterOption
    {
        public DataBaseFilterOption(string key, uint id, int minimumIntValue, int maximumIntValue, int defaultIntValue)
        {
            Key = key;
            Id = id;
            MinimumIntValue = minimumIntValue;
            MaximumIntValue = maximumIntValue;
            DefaultIntValue = defaultIntValue;
        }

        public string Key { get; private set; }
        public uint Id { get; private set; }
        public int MinimumIntValue { get; private set; }
        public int MaximumIntValue { get; private set; }
        public int DefaultIntValue { get; private set; }
    }
}
