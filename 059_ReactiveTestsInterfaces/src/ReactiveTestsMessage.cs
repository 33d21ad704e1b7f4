/*
 * A named message sent to a component, with an optional payload inherited from
 * ParametrizedContract. ToString shows the target and the payload description.
 */
using System;
using System.Runtime.Serialization;

namespace ReactiveTests.Interfaces
{
    [Serializable]
    [DataContract]
    public class ReactiveTestsMessage : ParametrizedContract
    {
        public ReactiveTestsMessage()
        {
        }

        /// <summary>
        /// With no payload, Parameter stays null and the description stays empty.
        /// </summary>
        public ReactiveTestsMessage(string componentName, string messageName)
        {
            ComponentName = componentName;
            MessageName = messageName;
        }

        public ReactiveTestsMessage(string componentName, string messageName, object parameter)
            : base(parameter)
        {
            ComponentName = componentName;
            MessageName = messageName;
        }

        [DataMember]
        public string ComponentName { get; set; }

        [DataMember]
        public string MessageName { get; set; }

        /// <summary>
        /// For component Db, message Save and payload description 5, the output is "Db::Save(5)".
        /// Without a description it is just "Db::Save".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}::{1}{2}", ComponentName, MessageName, 
                                 string.IsNullOrEmpty(this.ParameterDescription) ? string.Empty : "(" + this.ParameterDescription + ")");
        }
    }
}
