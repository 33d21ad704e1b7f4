/*
 * Chooses case-insensitive or case-sensitive wildcard pattern matching.
 */
namespace Enterprise.Common.Text
{
    public enum WildcardPatternMatching
    {
        IgnoreCase,
        CaseSensitive
    }
}
