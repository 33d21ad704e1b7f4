using System;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// What the engine tells of a loaded database.
    /// </summary>
    [Serializable]
    public class DataBaseInfo
    {
        public DataBaseInfo(DateTime gmtDateTime)
        {
            GmtDateTime = gmtDateTime;
        }

        public DateTime GmtDateTime { get; private set; }

        public override string ToString()
        {
            return string.Format("{{GmtDateTime: {0}}}", GmtDateTime);
        }
    }
}
