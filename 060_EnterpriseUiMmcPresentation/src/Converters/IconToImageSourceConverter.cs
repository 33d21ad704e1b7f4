/*
 * Turns a System.Drawing icon into a WPF image source for one-way bindings. The converter also
 * serves as its own markup extension.
 */
using System;
#pragma warning disable 1591
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Enterprise.Ui.WpfResources;

namespace Enterprise.Ui.Mmc.Presentation.Converters
{
	/// <summary>
	/// Converts <see cref="Icon"/> to <see cref="ImageSource"/>
	/// </summary>
	[ValueConversion(typeof (Icon), typeof (ImageSource))]
	public sealed class IconToImageSourceConverter : MarkupExtension, IValueConverter
	{
		/// <summary>
		/// ProvideValue hands out this one shared instance for every use in markup.
		/// </summary>
		private static readonly IconToImageSourceConverter Instance = new IconToImageSourceConverter();

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return Instance;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null icon yields null, so the bound image stays empty.
			return value != null 
				? ((Icon) value).ToImageSource() 
				: null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
#pragma warning restore 1591
