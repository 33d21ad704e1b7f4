/*
 * Base for messages, events and results that carry one optional payload object. The constructor
 * serializes the payload with BinaryFormatter into SerializedParameter and keeps a readable
 * ParameterDescription. The Parameter property deserializes those bytes on first read and caches
 * the object in a field that is not serialized. The default constructor leaves both fields empty,
 * so Parameter then yields null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Enterprise.Common.Collections;
using System.IO;

namespace ReactiveTests.Interfaces
{
    [Serializable]
    public class ParametrizedContract
    {
        /// <summary>
        /// Cache filled by Parameter on first read. Marked NonSerialized so that only the byte form
        /// is sent.
        /// </summary>
        [NonSerialized]
        private object _parameter;

        public ParametrizedContract()
        {
            // An empty array makes GetParameter return null.
            this.SerializedParameter = new byte[0];
            this.ParameterDescription = string.Empty;
        }

        public ParametrizedContract(object parameter)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                CreateFormatter().Serialize(memoryStream, parameter);
                this.SerializedParameter = memoryStream.ToArray();
                this.ParameterDescription = GetParameterString(parameter);
            }
        }

        public byte[] SerializedParameter { get; set; }

        public string ParameterDescription { get; set; }

        public object Parameter
        {
            get
            {
                // A null result is not cached, so a payload that is null or empty is checked again
                // on every read.
                return _parameter = _parameter ?? GetParameter();
            }
        }

        public object GetParameter()
        {
            // A missing or empty byte array means there is no payload. That case returns null
            // instead of handing an empty stream to the formatter.
            if (SerializedParameter == null || SerializedParameter.Length == 0)
            {
                return null;
            }

            using (MemoryStream memoryStream = new MemoryStream(SerializedParameter))
            {
                return CreateFormatter().Deserialize(memoryStream);
            }
        }


        private static string GetParameterString(object parameter)
        {
            if (parameter is IDictionary)
            {
                var dict = (IDictionary)parameter;
                // Each entry becomes key:value, and the entries are joined with ';' and wrapped in
                // braces. For a dictionary with a→1 and b→2, the result is {a:1;b:2}.
                var keyValuePairs = dict.Keys.Cast<object>().Select(
                    key => key.ToString() + ":" + dict[key]);

                return string.Format("{{{0}}}", keyValuePairs.JoinToString(";"));
            }
            // A null payload gives an empty description, which the ToString overrides in derived
            // classes treat as "no parameter".
            return (parameter?? string.Empty).ToString();
        }
            

        private static BinaryFormatter CreateFormatter()
        {
            return new BinaryFormatter();
        }
    }

    [System.Runtime.Serialization.DataContract]
    public class MessageHandlingResult : ParametrizedContract
    {
        /// <summary>
        /// Shared instance built by the private constructor, so it has no payload and its Parameter
        /// is null.
        /// </summary>
        public static readonly MessageHandlingResult Empty = new MessageHandlingResult();

        private MessageHandlingResult()
        {
        }

        public MessageHandlingResult(object parameter): base(parameter)
        {
        }
    }
}
