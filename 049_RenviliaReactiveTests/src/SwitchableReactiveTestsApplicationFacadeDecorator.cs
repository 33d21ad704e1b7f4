using System;
using Enterprise.Common;
using ReactiveTests.Interfaces;

namespace Renvilia.ReactiveTests
{
    /// <summary>
    /// SwitchableReactiveTestsApplicationFacadeDecorator provides enabling / disabling of remote calls.
    /// </summary>
    public class SwitchableReactiveTestsApplicationFacadeDecorator : IReactiveTestsApplicationFacade
    {
        readonly IReactiveTestsApplicationFacade _wrapped;

        /// <summary>
        /// Creates a new instance of <see cref="SwitchableReactiveTestsApplicationFacadeDecorator"/>.
        /// </summary>
        /// <param name="wrapped">Wrapped facade.</param>
        public SwitchableReactiveTestsApplicationFacadeDecorator(IReactiveTestsApplicationFacade wrapped)
        {
            AdvancedGuard.CheckValuesNotNull(new {wrapped});
            _wrapped = wrapped;
            // Forwarding starts on.
            Enabled = true;
        }

        /// <summary>
        /// Enabled defines if event will be forwarded the wrapped facade event riser.
        /// When set to false, events are just ignored.
        /// Default is true.
        /// </summary>
        public bool Enabled { get; set; }

        public void RiseEvent(ReactiveTestsEvent eventToRise)
        {
            // When disabled, the event is dropped without any call to the wrapped facade.
            if (!Enabled)
            {
                return;
            }
            _wrapped.RiseEvent(eventToRise);
        }

        /// <summary>
        /// Disposal passes through whether or not Enabled is set.
        /// </summary>
        public void Dispose()
        {
            (_wrapped as IDisposable).DisposeIfNotNull();
        }
    }
}
