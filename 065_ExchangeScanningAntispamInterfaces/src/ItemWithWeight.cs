namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// A blocklist zone with its weight.
    /// </summary>
    public class ItemWithWeight
    {
        public ItemWithWeight(string itemValue, uint weight)
        {
            ItemValue = itemValue;
            Weight = weight;
        }

        public string ItemValue { get; private set; }
        public uint Weight { get; private set; }
    }
}
