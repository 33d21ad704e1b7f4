/*
 * Shows a DataTable on the scope node's MMC property sheet. Show picks a page type from
 * VisualizingStyle and registers a handler on AddingPropertyPages that inserts that page. It then
 * fills the page and opens the sheet titled Title. The handler is removed in a finally block, so
 * later sheets of the node do not get the page.
 */
using System.Collections.Generic;
using System.Data;
using Enterprise.Common;
using Enterprise.Ui.Mmc;
using Microsoft.ManagementConsole;

namespace Ui.Mmc.Controls.Backup.MVVM.View {
	public class MmcPropertySheetRecordsetVisualizer : IRecordsetVisualizer {
	    /// <summary>
	    /// Maps each supported style to a page constructor. A style missing from this table makes
	    /// the lookup in Show throw KeyNotFoundException.
	    /// </summary>
	    private static readonly Dictionary<RecordsetVisualizingStyle, System.Func<MmcPropertyPageWithRecordset>> PropertypageFactories = new System.Collections.Generic.Dictionary<RecordsetVisualizingStyle, System.Func<MmcPropertyPageWithRecordset>> {
	        {RecordsetVisualizingStyle.Simple, () => new MmcPropertyPageWithRegularRecordset()},
	        {RecordsetVisualizingStyle.GroupedPropertyGrid, () => new MmcPropertyPageWithGroupedRecordset()}
	    };
	    
		private readonly ProductScopeNode _scopeNode;

		public MmcPropertySheetRecordsetVisualizer(ProductScopeNode scopeNode) {
			scopeNode.CheckNotNull("scopeNode");
			_scopeNode = scopeNode;
		}

		#region IRecordsetVisualizer Members

		public string Title { get; set; }
		public string Description { get; set; }
		public DataTable Recordset { get; set; }
		public RecordsetVisualizingStyle VisualizingStyle { get; set; }

		public void Show() {
			var propertyPage = PropertypageFactories[VisualizingStyle]();
			// The page is captured in the closure, so the node adds this specific instance when
			// the sheet asks for pages.
			System.Action<PropertyPageCollection> addingPropertyPagesHandler = obj => obj.Add(propertyPage);
			
			try {
                _scopeNode.AddingPropertyPages += addingPropertyPagesHandler;
                // Description becomes the page's tab caption through Name.
                propertyPage.Name = Description;
                propertyPage.Recordset = Recordset;
				((ScopeNode) _scopeNode).ShowPropertySheet(Title, false);
			}
			finally {
                _scopeNode.AddingPropertyPages -= addingPropertyPagesHandler;
			}
		}

		#endregion
	}
}
