using System.Runtime.InteropServices;

namespace InterceptorContext
{
    /// <summary>
    /// The handler logs only these three values; any other value fails the logger event lookup.
    /// </summary>
    [ComVisible(true)]
    public enum FilterAction
    {
        Pass,
        Block,
        Delete,

        // The names the scanning rules use for the same three actions.
        Allow = Pass,
        DoNothing = Pass,
        Intercept = Block,
        Drop = Delete
    }
}
