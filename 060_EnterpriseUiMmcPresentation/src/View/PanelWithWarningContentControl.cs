/*
 * Content control that only declares two dependency properties for its template or bindings: a
 * warning flag defaulting to false and warning content defaulting to null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class PanelWithWarningContentControl : ContentControl
	{
		public static readonly DependencyProperty IsWarningProperty;
		public static readonly DependencyProperty WarningContentProperty;

		/// <summary>
		/// Both properties are registered once, when the type is first used.
		/// </summary>
		static PanelWithWarningContentControl()
		{
			var type = typeof (PanelWithWarningContentControl);

			IsWarningProperty = DependencyProperty.Register("IsWarning", typeof(bool), type, new PropertyMetadata(false));
			WarningContentProperty = DependencyProperty.Register("WarningContent", typeof(object), type);
		}

		public bool IsWarning
		{
			get { return (bool)GetValue(IsWarningProperty); }
			set { SetValue(IsWarningProperty, value); }
		}

		public object WarningContent
		{
			get { return GetValue(WarningContentProperty); }
			set { SetValue(WarningContentProperty, value); }
		}
	}
}
