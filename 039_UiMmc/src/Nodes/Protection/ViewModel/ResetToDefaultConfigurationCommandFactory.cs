/*
 * Builds WPF commands that reset chosen configuration subsets to their default values after the
 * user confirms. The factory keeps five collaborators, all checked for null at construction. Each
 * created command first asks for confirmation, with No as the default button. Only on acceptance
 * does it hand a tracked asynchronous operation to the performer. That operation resets the
 * subsets and then raises a subset-updated event filtered to the same interface types, so
 * listeners can react only to what changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.DefaultValues;
using Enterprise.Configuration.UpdateNotifications;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.AsyncOperations;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
	public class ResetToDefaultConfigurationCommandFactory
	{
		private readonly IConfirmationRequester _confirmationRequester;
		private readonly IResetterSubsetToDefaultValues _resetterSubsetToDefaultValues;
		private readonly ITrackableAsyncOperationPerformer _trackableAsyncOperationPerformer;
		private readonly ISubsetUpdatedEventRaiser _subsetUpdatedEventRaiser;
		private readonly IResourceProvider _resourceProvider;

		public ResetToDefaultConfigurationCommandFactory(
			IConfirmationRequester confirmationRequester,
			IResetterSubsetToDefaultValues resetterSubsetToDefaultValues,
			ITrackableAsyncOperationPerformer trackableAsyncOperationPerformer,
			ISubsetUpdatedEventRaiser subsetUpdatedEventRaiser,
			IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(new
			{
				confirmationRequester,
				resetterSubsetToDefaultValues,
				trackableAsyncOperationPerformer,
                subsetUpdatedEventRaiser,
				resourceProvider
			});
			_confirmationRequester = confirmationRequester;
			_resetterSubsetToDefaultValues = resetterSubsetToDefaultValues;
			_trackableAsyncOperationPerformer = trackableAsyncOperationPerformer;
            _subsetUpdatedEventRaiser = subsetUpdatedEventRaiser;
            _resourceProvider = resourceProvider;
		}

		public ICommand CreateConfigurationResetterCommand(IEnumerable<Type> subsetInterfaces, string subsetGroupName)
		{
			AdvancedGuard.CheckValuesNotNull(new { subsetInterfaces, subsetGroupName });
			
			// Both texts are formatted once, when the command is created, with subsetGroupName
			// substituted into localized templates.
			string resettingConfirmationText = string.Format(
				ResourcesStringsResourceProviderHelper.GetString_Common_ConfirmResettingConfigurationToDefaultValues(
					_resourceProvider),
				subsetGroupName);
			// Each Environment.NewLine in the operation name is replaced by a space so the name
			// shows on one line, while the confirmation text keeps its line breaks.
			string resettingOperationName =
                string.Format(
                    ResourcesStringsResourceProviderHelper.
                        GetString_Common_ResettingConfigurationToDefaultValues(_resourceProvider),
				    subsetGroupName).
				Replace(Environment.NewLine, " ");
			// Executing the command only requests confirmation; the reset itself runs from the
			// callback passed to RequestConfirmation, so declining does nothing.
			return new CommandSkeleton(() => _confirmationRequester.RequestConfirmation(
                                            resettingConfirmationText,
                                            () => DoResetConfiguration(subsetInterfaces, resettingOperationName),
                                            ConfirmationDefaultMessageBoxButton.No));
		}

		private void DoResetConfiguration(IEnumerable<Type> subsetInterfaces, string resettingOperationName)
		{
			_trackableAsyncOperationPerformer.Execute(
				new DelegatingAsyncOperationDescription(
					resettingOperationName,
					operationTracker =>
					{
						// Resetting comes before the event so that listeners reading the subsets
						// already see the default values.
						_resetterSubsetToDefaultValues.ResetSubsetsToDefaultValues(subsetInterfaces);
						// The predicate matches by Type equality against subsetInterfaces, which
						// is enumerated again on each predicate call, so a lazily built sequence
						// is re-evaluated every time.
						_subsetUpdatedEventRaiser.RaiseSubsetUpdatedEvent(type => subsetInterfaces.Contains(type));
						return Actions.DoNothing;
					}));
		}
	}
}
