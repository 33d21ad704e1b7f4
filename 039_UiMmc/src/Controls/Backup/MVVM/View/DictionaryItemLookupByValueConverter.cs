/*
 * Multi-binding converter that turns an entry id into the localized name of the matching
 * DictionaryEntry, with one shared instance supplied when it is used as a XAML markup extension.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Windows.Data;
	using System.Windows.Markup;

	using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

	public class DictionaryItemLookupByValueConverter : MarkupExtension, IMultiValueConverter
	{
		private static DictionaryItemLookupByValueConverter _instance;

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return _instance ?? (_instance = new DictionaryItemLookupByValueConverter());
		}

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Expects exactly two values, the entry collection first and the id second; anything
			// else yields null.
			if (values == null || values.Length != 2 || values[0] == null || values[1] == null) return null;

			var dictionary = values[0] as IEnumerable<DictionaryEntry>;

			if (dictionary == null) return null;

			var entryId = System.Convert.ToInt32(values[1]);
			// Single throws when no entry, or more than one entry, has this id.
			return dictionary.Single(item => item.EntryId == entryId).LocalizedName;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
