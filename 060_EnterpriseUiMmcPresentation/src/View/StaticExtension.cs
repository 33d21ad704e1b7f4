/*
 * Variant of the x:Static markup extension that resolves the named member only in a designer and
 * returns null at run time.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class StaticExtension : System.Windows.Markup.StaticExtension
	{
		public StaticExtension(string member)
			: base(member)
		{
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			if (!DesignMode)
				return null;

			return base.ProvideValue(serviceProvider);
		}

		private static bool DesignMode
		{
			// Designers set this metadata default to true, and at run time it stays false.
			get { return (bool) DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue; }
		}
	}
}
