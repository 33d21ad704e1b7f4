/*
 * Exposes one string property of a swappable subset object as a bindable Value that supports
 * IDataErrorInfo. Errors come from validating the whole subset and picking the message keyed by
 * this property's name. Until UpdatePropertySource supplies a source, errors are empty and IsValid
 * is false. Both setting Value and changing the source raise ValueChanged and then a Value change
 * notice.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Configuration.Validation;
using Enterprise.Ui.Mmc.Presentation.ViewModel;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public sealed class SubsetStringItemViewModel<T> : ModelBasedViewModel<T>, IDataErrorInfo,
    ISubsetPropertyBasedModel<T> where T : class
  {
    #region Construction

    public SubsetStringItemViewModel(Expression<Func<T, string>> propertyExpression, IValidator validator)
    {
      Guard.CheckNotNull(propertyExpression, "propertyExpression");


      // A null validator is rejected here, so the validation members below can rely on it.
      _validator = validator.GetNotNull("validator");


      _subsetPropertyWrapper = new SubsetPropertyWrapper<T, string>(propertyExpression);
    }

    #endregion


    #region Properties

    public string Value
    {
      get
      {
        return _subsetPropertyWrapper.Value;
      }
      set
      {
        _subsetPropertyWrapper.Value = value;

        ValueChanged();

        InvokePropertyChanged(() => Value);
      }
    }

    #endregion


    #region Implementation of ISubsetPropertyBasedModel<T>

    public void UpdatePropertySource(T source)
    {
      // A null source is rejected before the flag is set, so an initialized instance always has a
      // subset.
      _subsetPropertyWrapper.Subset = source.GetNotNull("source");


      // Error reporting and IsValid stay off until this point, so an unbound editor shows no
      // errors.
      _isInitialized = true;

      ValueChanged();

      InvokePropertyChanged(() => Value);
    }

    #endregion


    #region Implementation of IDataErrorInfo

    public string Error
    {
      get
      {
        return GetErrorString();
      }
    }


    /// <summary>
    /// Every column name gets the same answer: the error for the wrapped property.
    /// </summary>
    public string this[string columnName]
    {
      get
      {
        return GetErrorString();
      }
    }


    public bool IsValid
    {
      get
      {
        // The whole subset is validated, so a failure in another property also makes this false.
        return  _isInitialized &&  _validator.Validate(_subsetPropertyWrapper.Subset).IsValid;
      }
    }

    #endregion


    #region Events

    /// <summary>
    /// Starting with a no-op handler lets the event be raised without a null check.
    /// </summary>
    public event Action ValueChanged = Enterprise.Common.Actions.DoNothing;

    #endregion


    #region Private Methods

    private string GetErrorString()
    {
      if (!_isInitialized)
      {
        return string.Empty;
      }


      return _subsetPropertyWrapper.GetErrorString(_validator);
    }

    #endregion


    #region Private Fields and Constants

    private bool _isInitialized;

    private readonly IValidator _validator;

    private readonly SubsetPropertyWrapper<T, string> _subsetPropertyWrapper;

    #endregion
  }
}
