namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// A database filter option, by id, with the value a scan uses.
    /// </summary>
    public class FilterCheckOption
    {
        public FilterCheckOption(uint id, int value)
        {
            Id = id;
            Value = value;
        }

        public uint Id { get; private set; }
        public int Value { get; private set; }
    }
}
