/*
 * Presents an exception; ProductScopeNode uses it when control creation fails.
 */
using System;

namespace Enterprise.Ui.Mmc
{
	public interface IGeneralErrorPresenter
	{
		void PresentError(Exception exception);
	}
}
