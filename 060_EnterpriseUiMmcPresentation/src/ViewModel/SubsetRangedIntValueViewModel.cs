/*
 * Ranged integer view model whose value lives in an int property of a swappable subset object. The
 * bounds come once from any IntRangeValidatorAttribute on that property, ModelValue reads and
 * writes through the property wrapper, and UpdatePropertySource repoints the wrapper and announces
 * Value.
 */
using System;
using System.Linq.Expressions;
using Enterprise.Common;
using Enterprise.Common.Reflection;
using Enterprise.Configuration.Validation;


namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
  public class SubsetRangedIntValueViewModel<T> : RangedIntValueViewModel,ISubsetPropertyBasedModel<T> where T : class
  {
    #region Construction

    public SubsetRangedIntValueViewModel(Expression<Func<T, int>> propertyExpression)
    {
      _propertyWrapper = new SubsetPropertyWrapper<T, int>(propertyExpression);

      // Bounds are read once at construction; without the attribute, the base class's limits stay
      // as they are.
      InitializeLimits();
    }

    #endregion


    #region Implementation of ISubsetPropertyBasedModel<in T>

    public virtual void UpdatePropertySource(T source)
    {
      AdvancedGuard.CheckValuesNotNull(source);


      // Value serves both as the getter for the current number and as the property named in the
      // change notice.
      UpdatePropertySource(source, _propertyWrapper, () => Value, () => Value);
    }

    #endregion


    #region Implementation of ModelBasedViewModel<int>

    /// <summary>
    /// Reads and writes go straight to the subset property, so a source must be set first.
    /// </summary>
    public override int ModelValue
    {
      get
      {
        return _propertyWrapper.Value;
      }
      set
      {
        _propertyWrapper.Value = value;
      }
    }

    #endregion


    #region Private Methods

    protected void UpdatePropertySource<TValue>(
      T source, SubsetPropertyWrapper<T, TValue> subsetPropertyWrapper, Func<TValue> getValue,
      Expression<Func<TValue>> propertyExpression) where TValue : struct 
    {
      // The current value is read before the source is swapped; with no source yet, it is null.
      var currentValueIfAny = GetValueIfAny(subsetPropertyWrapper, getValue);

      subsetPropertyWrapper.Subset = source;

      if (!currentValueIfAny.Equals(getValue))
      {
        InvokePropertyChanged(propertyExpression);
      }
    }


    protected TValue? GetValueIfAny<TValue>(
      SubsetPropertyWrapper<T, TValue> subsetPropertyWrapper, Func<TValue> getValue) where TValue : struct
    {
      // Returns null when no subset is assigned, so the getter is not called without a source.
      return subsetPropertyWrapper.Subset == null ? (TValue?)null : getValue();
    }


    private void InitializeLimits()
    {
      // Only an IntRangeValidatorAttribute placed directly on the property supplies the bounds.
      var rangedValidatorAttribute = _propertyWrapper.Property.GetCustomAttribute<IntRangeValidatorAttribute>();

      if (rangedValidatorAttribute == null)
      {
        return;
      }


      Minimum = rangedValidatorAttribute.LowerBound;

      Maximum = rangedValidatorAttribute.UpperBound;
    }
    #endregion


    #region Private  Fields

    private readonly SubsetPropertyWrapper<T, int> _propertyWrapper;

    #endregion
  }
}
