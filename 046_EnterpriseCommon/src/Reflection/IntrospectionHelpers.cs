using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Enterprise.Common.Reflection
{
	public static class IntrospectionHelpers
	{
		/// <summary>
		/// Finds a property by name on THolder or on any interface it implements; the body must be
		/// a direct member access or the cast throws.
		/// </summary>
		public static PropertyInfo GetPropertyInfo<THolder, TProperty>(this Expression<Func<THolder, TProperty>> propertyExpression)
		{
			Guard.CheckNotNull(propertyExpression, "propertyExpression");

			var memberName = (MemberExpression)propertyExpression.Body;
			// Yes. First is guaranteed because member name is unique
			PropertyInfo propertyInfo = new[] { typeof(THolder) }.Concat(typeof(THolder).GetInterfaces())
				.SelectMany(type => type.GetProperties())
				.First(propsInfo => propsInfo.Name == memberName.Member.Name);

			return propertyInfo;
		}

		// if any AMBIGUITY exists - THIS would throw an exception
		// We should know all the cases regarding the returned values
		// that's why it would be better to throw an exception in case of unexpected situation
		public static FieldInfo GetFieldInfo<THolder, TField>(Expression<Func<THolder, TField>> fieldExpression)
		{
			Guard.CheckNotNull(fieldExpression, "fieldExpression");

			// A body that is not a member access, such as a conversion, makes this cast throw.
			var fieldMember = (MemberExpression)(fieldExpression.Body);
			var fieldInfo = typeof(THolder).GetField(fieldMember.Member.Name);
			return fieldInfo;
		}

		public static string GetPropertyName<THolder, TProperty>(Expression<Func<THolder, TProperty>> propertyExpression)
		{
			Guard.CheckNotNull(propertyExpression, "propertyExpression");

			return GetPropertyInfo(propertyExpression).Name;
		}
	}
}
