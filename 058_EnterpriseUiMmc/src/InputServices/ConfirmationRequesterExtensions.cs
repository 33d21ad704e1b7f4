/*
 * Adds two forms on top of IConfirmationRequester's callback-based RequestConfirmation: a
 * synchronous one that returns a bool, and a callback one with Yes as the default button.
 */
using System;

namespace Enterprise.Ui.Mmc.InputServices
{
    public static class ConfirmationRequesterExtensions
    {
        public static bool RequestConfirmation(this IConfirmationRequester confirmationRequester, string question, ConfirmationDefaultMessageBoxButton defaultButton)
        {
            bool confirmed = false;
            // Returns true only when the requester invokes the continuation before returning, so a
            // requester that confirms later yields false.
            confirmationRequester.RequestConfirmation(question, () => confirmed = true, defaultButton);
            return confirmed;
        }

        /// <summary>
        /// Callback form with the first button (Yes) as the default.
        /// </summary>
        public static void RequestConfirmation(this IConfirmationRequester confirmationRequester, string question, Action confirmationGrantedContinuation)
        {
            confirmationRequester.RequestConfirmation(question, confirmationGrantedContinuation, ConfirmationDefaultMessageBoxButton.Yes);
        }
    }
}
