using System;
using Enterprise.Common;
using Enterprise.Common.Patterns;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    /// <summary>
    /// Gets <see cref="ErrorViewModel"/> from <see cref="HumanReadableException"/> and other <see cref="Exception"/>. 
    /// </summary>
    public sealed class HumanReadableErrorFilter : HandlerBase<Exception, ErrorViewModel>
    {
        /// <summary>Checks if <see cref="HumanReadableErrorFilter"/> can handle exception.</summary>
        /// <returns>True if <see cref="HumanReadableErrorFilter"/> can handle exception. False otherwise.</returns>
        public override bool CanHandle(Exception exception)
        {
            // Only HumanReadableException is accepted; other exceptions are left to other
            // handlers.
            return exception is HumanReadableException;
        }

        /// <summary>Gets <see cref="ErrorViewModel"/> from <paramref name="exception"/>.
        /// </summary>
        /// <returns>Model of error to present in <see cref="ErrorViewModel"/>.</returns>
        protected override ErrorViewModel GuardedHandle(Exception exception)
        {
            // The message is shown as is, while details are left empty and hidden.
            return new ErrorViewModel
                       {
                           Message = exception.Message,
                           ExceptionDetails = string.Empty,
                           ShowExceptionDetails = false
                       };
        }
    }
}
