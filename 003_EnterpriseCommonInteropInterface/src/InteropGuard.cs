/*
 * Argument checks that throw ArgumentNullException for missing values. Each Get variant runs the
 * matching Check and then returns the argument unchanged, so a check and an assignment fit in one
 * expression.
 */
namespace Enterprise.Common.Interop.Interfaces
{
    using System;
    using System.Globalization;


    public static class InteropGuard
    {
        /// <summary>
        /// The class constraint restricts T to reference types, so the null test is meaningful and
        /// value types cannot be passed.
        /// </summary>
        public
            static
            void
            CheckNotNull<T>(T parameter, string parameterName)
            where T : class
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }


        public
            static
            void
            CheckNotEmpty(string parameter, string parameterName)
        {
            // An empty string also throws ArgumentNullException, not ArgumentException, while
            // whitespace such as " " passes. The message quotes the value, and a null value
            // formats as empty, giving "... : ''".
            if (string.IsNullOrEmpty(parameter))
            {
                throw new ArgumentNullException(parameterName, string.Format(CultureInfo.InvariantCulture, "Argument '{0}' cannot be null or resolve to an empty string : '{1}'.", parameterName, parameter));
            }
        }


        public
            static
            T
            GetNotNull<T>(T parameter, string parameterName)
            where T : class
        {
            CheckNotNull(parameter, parameterName);
            return parameter;
        }


        public
            static
            string
            GetNotEmpty(string parameter, string parameterName)
        {
            CheckNotEmpty(parameter, parameterName);
            return parameter;
        }
    }
}
