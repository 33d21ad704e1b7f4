/*
 * Shows a property sheet for a ProductScopeNode, or for SelectionData when that is set, and
 * supplies its pages. Show subscribes to the node's AddingPropertyPages before opening the sheet;
 * the handler adds the pages from CreatePropertyPages and then unsubscribes itself. ScopeNode must
 * be set before Show is called.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace Enterprise.Ui.Mmc
{
	public abstract class PropertySheetPresenter
	{
		private readonly bool _showApplyButton;
		private ProductScopeNode _scopeNode;

		protected PropertySheetPresenter(bool showApplyButton)
		{
			_showApplyButton = showApplyButton;
		}

		public ProductScopeNode ScopeNode
		{
			get 
			{ 
				// Reading it before a value is set yields an InvalidOperationException.
				return Guard.GetNotNull(_scopeNode, () => new InvalidOperationException("ScopeNode not set")); 
			}
			set
			{
				_scopeNode = Guard.GetNotNull(value, "value");
			}
		}

		public SelectionData SelectionData{ get; set; }

		public string DialogName { get; set; }

		public void Show()
		{
			ProductScopeNode scopeNode = ScopeNode;
			SelectionData selectionData = SelectionData;
			// Subscribed before the sheet opens, so the handler is in place when pages are
			// requested.
			scopeNode.AddingPropertyPages += OnScopeNodeAddingPropertyPages;

			// The second argument is the SDK's hide-Apply-button flag, hence the negation.
			bool confirmed = (selectionData == null)
			                 	? scopeNode.ShowPropertySheet(DialogName, !_showApplyButton)
			                 	: selectionData.ShowPropertySheet(DialogName, !_showApplyButton);
			// A false result removes the handler here; otherwise it stays until the handler
			// removes itself.
			if(!confirmed)
				scopeNode.AddingPropertyPages -= OnScopeNodeAddingPropertyPages;
		}

		protected abstract IEnumerable<PropertyPage> CreatePropertyPages();

		private void OnScopeNodeAddingPropertyPages(PropertyPageCollection obj)
		{
			IEnumerable<PropertyPage> propertyPages = CreatePropertyPages();
			foreach (var propertyPage in propertyPages)
				obj.Add(propertyPage);

			// Unsubscribing makes each Show contribute its pages once.
			ScopeNode.AddingPropertyPages -= OnScopeNodeAddingPropertyPages;
		}
	}
}
