/*
 * Base for view models that wrap one model object: assigning Model raises ModelChanged and
 * refreshes every property.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public class ModelBasedViewModel<T> : ViewModelBase, IModelBased<T> where T : class
	{
		private T _model;
		public event Action ModelChanged = Enterprise.Common.Actions.DoNothing;

		public T Model
		{
			// Reading before any model is assigned throws InvalidOperationException.
			get { return Guard.GetNotNull(_model, () => new InvalidOperationException("Model not set")); }
			set
			{
				_model = value;
				OnModelChanged();
			}
		}

		public virtual void Update()
		{
			OnPropertiesChanged();
		}

		protected virtual void OnModelChanged()
		{
			ModelChanged();
			OnPropertiesChanged();
		}
	}
}
