/*
 * Turns a BinaryPredicate into a one-comparison SQL fragment of the form (prefix.field op @p_N).
 * The predicate type chooses the SQL operator and, for the LIKE cases, where the % wildcards go
 * around the value. The value always goes into the context's parameter dictionary, while the table
 * prefix and field name are written into the text as they are.
 */
using System;
using Enterprise.Backup.MetadataStore.MetadataFiltering;
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.Internal.DataAccessLayer.SqlServerCode.Filtering
{
    /// <summary>
    /// Processes expressions that contains simple binary predicate (xPath filer = parameter)
    /// </summary>
    internal sealed class BinaryPredicateExpressionProcessor: IFilteringExpressionProcessor
    {
        /// <summary>
        /// Defines whether this processor can handle an arbitrary expression.
        /// </summary>
        /// <param name="expression">Expression to handle.</param>
        /// <returns>"True" if can handle, "false" otherwise.</returns>
        public bool CanHandle(MetadataFilteringExpression expression)
        {
            return expression is BinaryPredicate;
        }

        /// <summary>
        /// Generates SQL filter.
        /// </summary>
        /// <param name="expression">Expression to process.</param>
        /// <param name="sqlGenerationContext">SQL generation context.</param>
        /// <returns>Generated SQL filter.</returns>
        public GeneratedSqlFilter GenerateSqlFilter(
            MetadataFilteringExpression expression, 
            SqlGenerationContext sqlGenerationContext)
        {
            Guard.CheckNotNull(expression, "expression");
            Guard.CheckNotNull(sqlGenerationContext, "sqlGenerationContext");

            // The cast assumes the dispatcher has checked CanHandle first; any other expression
            // type makes it throw InvalidCastException.
            var binExpression = (BinaryPredicate) expression;

            string relation;
            object parametrizedValue;
            string parameterName;

            switch (binExpression.PredicateType)
            {
                case BinaryPredicateTypes.IsEqualTo:
                    relation = "=";
                    parametrizedValue = binExpression.Parameter;
                    break;

                case BinaryPredicateTypes.IsNotEqualTo:
                    relation = "<>";
                    parametrizedValue = binExpression.Parameter;
                    break;

                // Includes and DoesNotInclude wrap both sides, so Parameter "abc" becomes "%abc%";
                // a null Parameter concatenates as empty and gives "%%".
                case BinaryPredicateTypes.Includes:
                    relation = "LIKE";
                    parametrizedValue = "%" + binExpression.Parameter + "%";
                    break;

                case BinaryPredicateTypes.DoesNotInclude:
                    relation = "NOT LIKE";
                    parametrizedValue = "%" + binExpression.Parameter + "%";
                    break;

                // Only a trailing % here: "abc" becomes "abc%"; EndsWithLine below puts the % only
                // in front, giving "%abc".
                case BinaryPredicateTypes.BeginsFromLine:
                    relation = "LIKE";
                    parametrizedValue = binExpression.Parameter + "%";
                    break;

                case BinaryPredicateTypes.EndsWithLine:
                    relation = "LIKE";
                    parametrizedValue = "%" + binExpression.Parameter;
                    break;

                // The ordering operators pass the value unchanged, like the equality cases.
                case BinaryPredicateTypes.IsGreater:
                    relation = ">";
                    parametrizedValue = binExpression.Parameter;
                    break;

                case BinaryPredicateTypes.IsLess:
                    relation = "<";
                    parametrizedValue = binExpression.Parameter;
                    break;

                case BinaryPredicateTypes.GreaterOrEqual:
                    relation = ">=";
                    parametrizedValue = binExpression.Parameter;
                    break;

                case BinaryPredicateTypes.LessOrEqual:
                    relation = "<=";
                    parametrizedValue = binExpression.Parameter;
                    break;

                default:
                    // An undefined enum value throws before any parameter is created, so the
                    // context is left unchanged.
                    throw new ArgumentOutOfRangeException();
            }

            // The name comes from the current parameter count: with two parameters already in the
            // context this one is @p_2, which keeps names unique within one context.
            parameterName = sqlGenerationContext.CreateParameter(parametrizedValue);

            // Example: prefix m, field Size, IsGreater as the third parameter gives (m.Size >
            // @p_2). The returned filter holds the context's own dictionary, not a copy, so later
            // parameters added to the context also appear in it.
            return new GeneratedSqlFilter(
                string.Format("({0}.{1} {2} {3})", sqlGenerationContext.MetadataTablePrefix, binExpression.FieldName,
                              relation, parameterName), sqlGenerationContext.Parameters);
        }
    }
}
