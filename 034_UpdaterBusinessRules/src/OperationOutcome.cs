/*
 * Outcome states of an operation, with Undefined as the zero default.
 */
namespace Updater.BusinessRules
{
    public enum OperationOutcome
    {
        Undefined = 0,
        Active,
        Successful,
        NothingToUpdate,
        Error,
        UnrecoverableError
    }
}
