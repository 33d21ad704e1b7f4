/*
 * One-way converter that exposes the runtime Type of the bound object, reached through one shared
 * instance when used as a markup extension.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.View
{
	using System;
	using System.Globalization;
	using System.Windows.Data;
	using System.Windows.Markup;

	[ValueConversion(typeof(object), typeof(Type))]
	public class ObjectTypeExtractor : MarkupExtension, IValueConverter
	{
		#region Non-Public Members

		private static ObjectTypeExtractor _instance;


		#endregion

		#region Public Methods

		public override object  ProvideValue(IServiceProvider serviceProvider)
		{
			return _instance ?? (_instance = new ObjectTypeExtractor());
		}

		public object Convert(
			object value, Type targetType,
			object parameter, CultureInfo culture)
		{
			// A null value has no type, so the binding gets null; GetType returns the most derived
			// type, not the declared one.
			return value == null ? null : value.GetType();
		}

		public object ConvertBack(
			object value, Type targetType,
			object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
