/*
 * Describes the current selection's name, description, help topic and actions; Update sets it from
 * a selection object, mode, node types and shared data.
 */
using System;
using System.Collections.Generic;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
	public interface IMmcSelectionData
	{
		string DisplayName { get; set; }
		string Description { get; set; }
		string HelpTopic { get; set; }
		ActionsPaneItemCollection ActionsPaneItems { get; }

		void Clear();
		void Update(
			object selectionObject, 
			SelectionMode selectionMode, 
			IEnumerable<Guid> uniqueNodeTypes, 
			WritableSharedData sharedData);
	}
}
