/*
 * Base MMC scope node that registers one form view, with ResultPaneHolder as control type and
 * MmcControlHost as view type, and acts as that view's control factory and service source.
 * CreateControl wraps the subclass's CreateInnerControl so failures reach the error presenter
 * before a converted exception is thrown. Property page requests and refreshes are re-raised as
 * the AddingPropertyPages and Refreshing events.
 */
using System;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc.HelpPresenting;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
	public abstract class ProductScopeNode : ScopeNode, IScopeNode, IScopeNodeServices, IControlFactory
	{
		private readonly IGeneralErrorPresenter _errorPresenter;
		private readonly IGuard _productConsoleShutdownLock;
		private readonly IHelpTopicResolver _helpTopicResolver;	

		/// <summary>
		/// Shorthand that passes true for hideExpandIcon.
		/// </summary>
		protected ProductScopeNode(
			IGeneralErrorPresenter errorPresenter,
			IGuard productConsoleShutdownLock,
			IHelpTopicResolver helpTopicResolver)
			: this(errorPresenter, productConsoleShutdownLock, helpTopicResolver, true)
		{}

		protected ProductScopeNode(
			IGeneralErrorPresenter errorPresenter,
			IGuard productConsoleShutdownLock,
			IHelpTopicResolver helpTopicResolver,
			bool hideExpandIcon)
			: base(hideExpandIcon)
		{
			// All three dependencies are required; the anonymous object pairs each value with its
			// parameter name.
			AdvancedGuard.CheckValuesNotNull(new { errorPresenter, productConsoleShutdownLock, helpTopicResolver });
            	
			_errorPresenter = errorPresenter;
			_productConsoleShutdownLock = productConsoleShutdownLock;
			_helpTopicResolver = helpTopicResolver;

			var viewDescription = new FormViewDescription(typeof(ResultPaneHolder)){
			                           	ViewType = typeof(MmcControlHost),
			                           	DisplayName = "DisplayName"};
	
			ViewDescriptions.Add(viewDescription);
			// With a single view, index 0 makes it the view shown by default.
			ViewDescriptions.DefaultIndex = 0;
		}

		public string HelpTopicId
		{
			// Write-only: the id is resolved to a full path and only that path is kept, in
			// HelpTopic.
			set
			{
				AdvancedGuard.CheckValuesNotNull(new { value });
	
				HelpTopic = _helpTopicResolver.GetHelpTopicFullPath(value);
			}
		}

		/// <summary>
		/// Starts with Actions.DoNothing so OnAddPropertyPages can raise it without a null check.
		/// </summary>
		public event Action<PropertyPageCollection> AddingPropertyPages = Actions.DoNothing;

		public IGuard ConsoleShutdownLock
		{
			get {return _productConsoleShutdownLock; }
		}

		public IControlFactory ControlFactory
		{
			// The node is its own factory, so views reach CreateControl and thus the error
			// handling around CreateInnerControl.
			get {return this; }
		}

		public event System.Action Refreshing = Actions.DoNothing;

		public void SelectByAllViews()
		{
			GlobalScopeNodeSelectionManager.SelectScopeNode(this);
		}

		public Control CreateControl(IMmcControlHost mmcControlHost)
		{
			try
			{
				return CreateInnerControl(mmcControlHost);
			}
			catch(Exception exception)
			{
				_errorPresenter.PresentError(exception);
				// The user sees the error first; the caller then gets the converted exception
				// instead of the original.
				throw exception.ConvertToMmcSerializationSafeException();
			}
		}

		protected abstract Control CreateInnerControl(IMmcControlHost mmcControlHost);

		protected override void OnAddPropertyPages(PropertyPageCollection propertyPageCollection)
		{
			AddingPropertyPages(propertyPageCollection);
		}

		protected override void OnRefresh(AsyncStatus status)
		{
			base.OnRefresh(status);

			// Raised only after the base refresh has run.
			Refreshing();
		}
	}
}
