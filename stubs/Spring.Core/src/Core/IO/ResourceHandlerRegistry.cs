// Stand-in for Spring.NET's Spring.Core.IO.ResourceHandlerRegistry: maps a location's protocol to the resource type that reads it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Spring.Core.IO
{
    public static class ResourceHandlerRegistry
    {
        private static readonly Dictionary<string, Type> Handlers = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "file", typeof(FileSystemResource) },
            { "assembly", typeof(AssemblyResource) }
        };

        /// <summary>
        /// The type needs a public constructor taking the whole location; a later registration replaces an earlier one.
        /// </summary>
        public static void RegisterResourceHandler(string protocolName, Type handlerType)
        {
            if (handlerType.GetConstructor(new[] { typeof(string) }) == null || !typeof(AbstractResource).IsAssignableFrom(handlerType))
            {
                throw new ArgumentException("A resource handler must be an AbstractResource with a (string) constructor: " + handlerType, "handlerType");
            }
            lock (Handlers)
            {
                Handlers[protocolName] = handlerType;
            }
        }

        /// <summary>
        /// A location without "protocol://" is read through the default protocol.
        /// </summary>
        internal static AbstractResource GetResource(string location, string defaultProtocol)
        {
            var index = location.IndexOf("://", StringComparison.Ordinal);
            var protocol = index < 0 ? defaultProtocol : location.Substring(0, index);
            var fullLocation = index < 0 ? defaultProtocol + "://" + location : location;
            Type handlerType;
            lock (Handlers)
            {
                if (!Handlers.TryGetValue(protocol, out handlerType))
                {
                    throw new ArgumentException(string.Format("No resource handler is registered for protocol '{0}' ({1}).", protocol, location));
                }
            }
            try
            {
                return (AbstractResource)Activator.CreateInstance(handlerType, fullLocation);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
