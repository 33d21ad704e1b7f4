/*
 * Answers whether a named feature is deployed and raises ModelChanged for subscribers.
 */
using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel.Features
{
	[CLSCompliant ( true )]
	public interface IFeaturesViewModel
	{
		bool IsFeatureDeployed ( string featureName );
		event Action ModelChanged;
	} //IFeaturesViewModel
}
