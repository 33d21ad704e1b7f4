/*
 * Picks a DataTemplate for each item by dictionary lookup: TemplateKeyExtractor turns the item
 * into a key, and a null or unregistered key falls back to the template stored under Default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Enterprise.Common;

namespace Ui.Mmc.Nodes.Dashboard.View
{
	/// <summary>
	/// Using instance of this class one can specify <see cref="DataTemplate"/>s to be used for rendering different data items.
	/// </summary>
	public sealed class ExplicitDataTemplateSelector : DataTemplateSelector
	{
		#region Fields

		/// <summary>
		/// Sentinel key: a template added to Templates under this object serves every item whose
		/// own key has no entry.
		/// </summary>
		public static readonly object Default = new object();

		readonly Dictionary<object, DataTemplate> _templates = new Dictionary<object, DataTemplate>();

		#endregion

		public ExplicitDataTemplateSelector()
		{
			// By default the item itself is the lookup key.
			TemplateKeyExtractor = item => item;
		}

		#region Properties

		public IDictionary Templates
		{
			get
			{
				return _templates;
			}
		}

		public Func<object, object> TemplateKeyExtractor { get; set; }

		#endregion

		#region Overridden

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var key = TemplateKeyExtractor(item);

			DataTemplate result;
			bool found = (key != null && _templates.TryGetValue(key, out result)) ||
				_templates.TryGetValue(Default, out result);

			// With neither the key nor Default registered, the guard fails with a message naming
			// both the item and the key.
			Guard.CheckTrue(found,
				"No template specified for " + (item ?? "(null)") + " with key = " + (key ?? "(null)") + ", and Default template does not exist.");

			return result;
		}

		#endregion
	}
}
