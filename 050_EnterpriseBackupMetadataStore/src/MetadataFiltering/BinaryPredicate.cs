/*
 * A field predicate that compares a named field with a single parameter, using the given predicate
 * type.
 */
using Enterprise.Common;

namespace Enterprise.Backup.MetadataStore.MetadataFiltering
{
	public class BinaryPredicate : FieldPredicate
	{
		#region ctor

		public BinaryPredicate(string fieldName, BinaryPredicateTypes fieldPredicate, object parameter)
		{
			// The field name must not be null; the parameter may be.
			FieldName = fieldName.GetNotNull("fieldName");
			PredicateType = fieldPredicate;
			Parameter = parameter;
		}

		#endregion

		#region Properties

		public BinaryPredicateTypes PredicateType { get; private set; }

		public object Parameter { get; private set; }

		#endregion
	}
}
