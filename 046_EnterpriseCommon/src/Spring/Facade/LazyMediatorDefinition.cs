/*
 * Names an object and its type, and derives a mediator name from it, so "A_B" becomes
 * "A_B_LazyMediator".
 */
using System;
using Enterprise.Common.Utilities;

namespace Enterprise.Common.Spring.Facade
{
    internal sealed class LazyMediatorDefinition
    {
        public string ObjectName { get; set; }
        public Type ObjectType { get; set; }

        public string GetMediatorObjectName()
        {
            return ObjectName + "_LazyMediator";
        }
    }
}
