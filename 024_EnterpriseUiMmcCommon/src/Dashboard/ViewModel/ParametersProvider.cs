/*
 * Base class for per-enum bar styling. Derived classes call Add once per enum value, in the order
 * the bars should appear, and the bar collection later looks the parameters up through the
 * indexer. It also supplies a shared palette of gray, green and yellow brushes.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public abstract class ParametersProvider<TEnum> : IDashboardStatisticsBarParametersDescriber<TEnum> where TEnum : struct
    {
        /// <summary>
        /// Gradient angle in degrees, passed to each fill brush; 90 runs the gradient from top to
        /// bottom.
        /// </summary>
        protected const double Angle = 90.0;

        protected static readonly Brush GrayFill = new LinearGradientBrush(
            Color.FromRgb(0xB8, 0xB8, 0xB8), 
            Color.FromRgb(0x98, 0x98, 0x98), 
            Angle);

        protected static readonly Brush GreenFill = new LinearGradientBrush(
            Color.FromRgb(0x68, 0xBD, 0x90), 
            Color.FromRgb(0x3E, 0x67, 0x59), 
            Angle);

        protected static readonly Brush YellowFill = new LinearGradientBrush(
            Color.FromRgb(0xFF, 0xDE, 0x00), 
            Color.FromRgb(0xF6, 0xBE, 0x00), 
            Angle);

        protected static readonly Brush GrayStroke = new SolidColorBrush(Color.FromRgb(0x7F, 0x7F, 0x7F));

        protected static readonly Brush GreenStroke = new SolidColorBrush(Color.FromRgb(0x34, 0x75, 0x63));

        protected static readonly Brush YellowStroke = new SolidColorBrush(Color.FromRgb(0x9E, 0x91, 0x00));

        private readonly IDictionary<TEnum, DashboardStatisticsBarParameters> _dictionary =
            new Dictionary<TEnum, DashboardStatisticsBarParameters>();

        /// <summary>
        /// Freezing makes the shared static brushes unmodifiable, which lets every instance and any
        /// thread use them.
        /// </summary>
        static ParametersProvider()
        {
            GrayFill.Freeze();
            GreenFill.Freeze();
            YellowFill.Freeze();
            GrayStroke.Freeze();
            GreenStroke.Freeze();
            YellowStroke.Freeze();
        }
        public DashboardStatisticsBarParameters this[TEnum key]
        {
            get
            {
                return _dictionary[key];
            }
        }

        protected void Add(TEnum key, string name, Brush fill, Brush stroke)
        {
            // DisplayIndex is the count before insertion, so the first value added gets 0; adding
            // the same key twice throws ArgumentException.
            _dictionary.Add(key, new DashboardStatisticsBarParameters(_dictionary.Count, name, fill, stroke));
        }
    }
}
