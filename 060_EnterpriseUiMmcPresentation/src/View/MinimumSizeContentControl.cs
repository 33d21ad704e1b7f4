/*
 * Content control that measures its content against a zero width, a zero height or both, so the
 * content reports the smallest size it needs in those directions.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class MinimumSizeContentControl : ContentControl
	{
		public static readonly DependencyProperty ShouldRequestMinumumWidthProperty = DependencyProperty.Register("ShouldRequestMinumumWidth", typeof(bool), typeof(MinimumSizeContentControl), new PropertyMetadata(true));
		public static readonly DependencyProperty ShouldRequestMinimumHeightProperty = DependencyProperty.Register("ShouldRequestMinimumHeight", typeof(bool), typeof(MinimumSizeContentControl), new PropertyMetadata(false));

		public bool ShouldRequestMinumumWidth
		{
			get { return (bool) GetValue(ShouldRequestMinumumWidthProperty); }
			set { SetValue(ShouldRequestMinumumWidthProperty, value); }
		}

		public bool ShouldRequestMinimumHeight
		{
			get { return (bool) GetValue(ShouldRequestMinimumHeightProperty); }
			set { SetValue(ShouldRequestMinimumHeightProperty, value); }
		}

		protected override Size MeasureOverride(Size constraint)
		{
			// Only measuring changes, and the result is whatever the base reports for the adjusted
			// constraint.
			return base.MeasureOverride(ApplySizeConstraint(constraint));
		}

		private Size ApplySizeConstraint(Size providedConstraint)
		{
			// With the defaults (width true, height false), a 300 by 200 constraint is passed on
			// as 0 by 200.
			return new Size(ShouldRequestMinumumWidth ? 0 : providedConstraint.Width, ShouldRequestMinimumHeight ? 0 : providedConstraint.Height);
		}
	}
}
