using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public interface IFilterApplier < TItem > 
	{
		/// <summary>
		/// Applies the filter to items.
		/// </summary>
		void ApplyFilter ( Predicate < TItem > filter );
	} //IFilterApplier
} //ns
