using System;
using Common.Dashboard;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Dashboard.ViewModel
{
	/// <summary>
	/// View model for one product component's row on the dashboard. Equality compares only the
	/// component state, so two rows with different descriptions but the same state count as equal.
	/// </summary>
	public class ProductComponentViewModel : ViewModelBase, IEquatable<ProductComponentViewModel>
	{
		#region Fields

		readonly IEnumValueLocalizer<ProductComponentState> _stateLocalizer;
		string _description;
		ProductComponentState _state;
		string _stateDescription;

		#endregion

		public ProductComponentViewModel(IEnumValueLocalizer<ProductComponentState> stateLocalizer)
		{
			AdvancedGuard.CheckValuesNotNull(stateLocalizer);
			_stateLocalizer = stateLocalizer;
			// Fills the localized text for the default state at construction, since the State
			// setter skips an unchanged value and would never localize it.
			StateDescription = _stateLocalizer.GetLocalizedString(State);
		}

		#region BindingProperties

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (value == _description)
				{
					return;
				}
				_description = value;
				InvokePropertyChanged(() => Description);
			}
		}

		public ProductComponentState State
		{
			get
			{
				return _state;
			}
			set
			{
				if (value == _state)
				{
					return;
				}
				_state = value;
				// StateDescription is set before State is raised, so bindings reading both see a
				// matching pair.
				StateDescription = _stateLocalizer.GetLocalizedString(value);
				InvokePropertyChanged(() => State);
			}
		}

		public string StateDescription
		{
			get
			{
				return _stateDescription;
			}
			private set
			{
				if (value == _stateDescription)
				{
					return;
				}
				_stateDescription = value;
				InvokePropertyChanged(() => StateDescription);
			}
		}

		#endregion

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals(ProductComponentViewModel other)
		{
			if (other == null)
			{
				return false;
			}
			return _state == other._state;
		}
	}
}
