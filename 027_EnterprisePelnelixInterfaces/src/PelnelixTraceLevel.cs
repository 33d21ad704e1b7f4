/*
 * Severity levels spaced by 100, rising from None and Always through Debug and Paranoic to Any.
 */
namespace Enterprise.Pelnelix.Interfaces
{
    public enum PelnelixTraceLevel
    {
        None = 0,
        Always = 100,
        Critical = 200,
        Error = 300,
        Dangers = 400,
        Warnings = 500,
        Important = 600,
        Information = 700,
        Debug = 800,
        Paranoic = 900,
        Any = 1000
    }
}
