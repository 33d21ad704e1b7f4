/*
 * ContentPresenter for watermark content, left-aligned and vertically centred. Its Width tracks
 * the watermarked control's ActualWidth minus that control's horizontal padding and border. The
 * nested converter computes this subtraction on each ActualWidth change. Objects that are not
 * Controls get no width binding and keep the default sizing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class WatermarkContentPresenter : ContentPresenter
	{
		public WatermarkContentPresenter(DependencyObject watermarkedObject)
		{
			AdvancedGuard.CheckValuesNotNull(watermarkedObject);
			VerticalAlignment = VerticalAlignment.Center;
			HorizontalAlignment = HorizontalAlignment.Left;

			if ( watermarkedObject is Control ) {
				var sizeBinding = new Binding ( ActualWidthProperty.Name ) {
					Source = watermarkedObject,
					Converter = new WidthAdjuster ( watermarkedObject )
				};
				SetBinding ( WidthProperty, sizeBinding );
			}
		} //ctor

		private sealed class WidthAdjuster : IValueConverter
		{
			private readonly DependencyObject _watermarkedObject;

			internal WidthAdjuster ( DependencyObject watermarkedObject )
			{
				_watermarkedObject = watermarkedObject;
			} //ctor

			/// <summary>
			/// Example: an ActualWidth of 200 with padding 2 on each side and border 1 on each side
			/// gives 200 - (4 + 2) = 194. A null value passes through as null.
			/// </summary>
			public object Convert ( object value, Type targetType, object parameter, CultureInfo culture )
			{
				if ( value == null ) {
					return null;
				} //if
				return (double) value - GetHorizontalSpaceOccupiedByBorderAndPadding ();
			} //Convert

			public object ConvertBack ( object value, Type targetType, object parameter, CultureInfo culture )
			{
				// Only the source-to-target direction is used, so converting back throws
				// NotSupportedException.
				throw new NotSupportedException ();
			} //ConvertBack

			private double GetHorizontalSpaceOccupiedByBorderAndPadding ()
			{
				// Padding and border are read from the watermarked object at each conversion
				// rather than captured in the constructor.
				Thickness padding = _watermarkedObject.GetValue < Thickness > ( Control.PaddingProperty );
				Thickness border = _watermarkedObject.GetValue < Thickness > ( Control.BorderThicknessProperty );
				return GetThicknessWidth ( padding ) + GetThicknessWidth ( border );
			} //GetHorizontalSpaceOccupiedByBorderAndPadding

			private static double GetThicknessWidth ( Thickness value )
			{
				return value.Left + value.Right;
			} //GetThicknessWidth
		} //WidthAdjuster

	} //WatermarkContentPresenter
} //ns
