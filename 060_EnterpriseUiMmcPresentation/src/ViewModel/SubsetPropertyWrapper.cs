/*
 * Reads and writes one property, chosen by a lambda such as s => s.Timeout, on whichever subset
 * object is currently assigned, using reflection. The subset can be swapped at any time. A
 * companion extension validates the whole subset and returns the message that belongs to this
 * property.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Enterprise.Common;
using Enterprise.Common.Reflection;
using Enterprise.Configuration.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class SubsetPropertyWrapper<TSubset, TProperty> where TSubset : class
  {
    #region Construction

    public SubsetPropertyWrapper(Expression<Func<TSubset, TProperty>> propertyExpression)
    {
      Guard.CheckNotNull(propertyExpression, "propertyExpression");

      // The lambda is resolved to a PropertyInfo once, so later reads and writes are reflection
      // calls and the expression is not evaluated again.
      Property = IntrospectionHelpers.GetPropertyInfo(propertyExpression);
    }

    #endregion


    #region Properties

    public TSubset Subset { get; set; }


    public TProperty Value
    {
      get
      {
        // Reads go through the guarded getter, so the subset must be assigned first.
        var propertySource = GuardedGetPropertySource();

        return (TProperty)Property.GetValue(propertySource, null);
      }
      set
      {
        var propertySource = GuardedGetPropertySource();

        Property.SetValue(propertySource, value, null);
      }
    }


    public PropertyInfo Property { get; private set; }

    #endregion


    #region Private Methods

    private TSubset GuardedGetPropertySource()
    {
      return AdvancedGuard.GetNotNullProperty(() => Subset);
    }

    #endregion
  }




  internal static class SubsetPropertyWrapperExtensions
  {
    #region Implementation

    /// <summary>
    /// Validates the entire subset and returns the first result whose key equals this property's
    /// name, or an empty string if there is none.
    /// </summary>
    public static string GetErrorString<TSubset, TProperty>(
      this SubsetPropertyWrapper<TSubset, TProperty> propertyWrapper, IValidator validator) where TSubset : class
    {
      // An unset subset raises InvalidOperationException rather than passing null to the
      // validator.
      var valdationResults = validator.Validate(
        propertyWrapper.Subset.GetNotNull(() => new InvalidOperationException("property source not set")));

      var error = valdationResults.FirstOrDefault(result => result.Key == propertyWrapper.Property.Name);

      return error == null ? string.Empty : error.Message;
    }

    #endregion
  }
}
