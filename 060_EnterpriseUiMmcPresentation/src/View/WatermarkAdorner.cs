/*
 * Adorner that shows a single watermark element over a control, following the control's visibility
 * and rendered size. It is excluded from hit testing, so input reaches the adorned control
 * underneath.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	internal sealed class WatermarkAdorner : Adorner
	{
		public WatermarkAdorner ( UIElement adornedElement, FrameworkElement watermark ) 
			: base ( adornedElement )
		{
			IsHitTestVisible = false;

			var hidingBinding = new Binding ( IsVisibleProperty.Name ) {
				Source = adornedElement,
				Converter = new BooleanToVisibilityConverter ()
			};
			// Binding Visibility to the adorned element's IsVisible hides the watermark whenever
			// the control itself is not visible.
			SetBinding ( VisibilityProperty, hidingBinding );

			// A zero margin lets ArrangeOverride place the watermark exactly over the adorned
			// rectangle.
			watermark.Margin = new Thickness ( 0.0 );
			_watermark = watermark;
		} //ctor

		/// <summary>
		/// The index is ignored because VisualChildrenCount reports one child, the watermark.
		/// </summary>
		protected override Visual GetVisualChild ( int index )
		{
			return _watermark;
		} //GetVisualChild

		protected override int VisualChildrenCount
		{
			get { return 1; }
		} //VisualChildrenCount

		protected override Size MeasureOverride ( Size constraint )
		{
			// Measures at the control's rendered size rather than the given constraint, and
			// reports that size as the adorner's own.
			_watermark.Measure ( Control.RenderSize );
			return Control.RenderSize;
		} //MeasureOverride

		protected override Size ArrangeOverride ( Size finalSize )
		{
			_watermark.Arrange ( new Rect ( finalSize ) );
			return finalSize;
		} //ArrangeOverride

		private Control Control
		{
			// The cast requires the adorned element to be a Control; any other UIElement throws
			// InvalidCastException here.
			get { return (Control) AdornedElement; }
		} //Control

		private readonly FrameworkElement _watermark;
	} //WatermarkAdorner
} //ns
