/*
 * Carries the SMTP envelope across to the scanner process. The private setters are marked
 * DataMember, so the data contract serializer fills them directly when reading, without calling
 * the constructor.
 */
using System.Runtime.Serialization;

namespace Exchange.Scanning.Antispam.Interfaces
{
    /// <summary>
    /// The SMTP envelope of a scanned message; it crosses to the scanner process.
    /// </summary>
    [DataContract]
    public class Envelope
    {
        public Envelope(string clientIp, string clientHostName, string helo, string from, string[] recipients)
        {
            ClientIp = clientIp;
            ClientHostName = clientHostName;
            Helo = helo;
            From = from;
            // Recipients keeps the caller's array itself, and neither it nor the other values are
            // checked.
            Recipients = recipients;
        }

        [DataMember]
        public string ClientIp { get; private set; }

        [DataMember]
        public string ClientHostName { get; private set; }

        [DataMember]
        public string Helo { get; private set; }

        [DataMember]
        public string From { get; private set; }

        [DataMember]
        public string[] Recipients { get; private set; }

        public override string ToString()
        {
            // Recipients can be null, from the constructor or a received envelope missing it, so
            // an empty array is joined instead. Null strings among the other values print as
            // empty.
            return string.Format("{{ClientIp: {0}; ClientHostName: {1}; Helo: {2}; From: {3}; Recipients: {4}}}",
                ClientIp, ClientHostName, Helo, From, string.Join(", ", Recipients ?? new string[0]));
        }
    }
}
