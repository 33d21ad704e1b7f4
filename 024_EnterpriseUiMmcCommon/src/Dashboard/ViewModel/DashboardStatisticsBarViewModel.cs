/*
 * View model for a single chart bar. It combines shared styling parameters with a count label and
 * a precomputed height. The styling properties read through to the parameters object, while the
 * label and height are fixed in the constructor.
 */
using System;
using System.ComponentModel;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Common.Dashboard.ViewModel
{
    public sealed class DashboardStatisticsBarViewModel : INotifyPropertyChanged
    {
        private readonly DashboardStatisticsBarParameters _parameters;

        private string _formattedValue;
        private double _height;

        public DashboardStatisticsBarViewModel(
            DashboardStatisticsBarParameters parameters,
            IFormatProvider formatProvider,
            UInt64 count,
            UInt64 totalCount, 
            Double height)
        {
            _parameters = parameters;
            // A zero total yields 0 percent instead of dividing by zero; a count of 25 out of a
            // total of 200 gives 0.125, shown after the count as a whole-number percent.
            var relation = totalCount == 0 ? 0.0 : ((double) count)/totalCount;
            FormattedValue = string.Format(formatProvider, "{0:N0} ({1:P0})", count, relation);
            Height = height;
        }

        public int DisplayIndex
        {
            get { return _parameters.DisplayIndex; }
        }

        public string Name
        {
            get { return _parameters.Name; }
        }

        public System.Windows.Media.Brush Fill
        {
            get { return _parameters.Fill; }
        }

        public System.Windows.Media.Brush Stroke
        {
            get { return _parameters.Stroke; }
        }

        public string FormattedValue
        {
            get { return _formattedValue; }
            private set { _formattedValue = value; }
        }

        public double Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged = Actions.DoNothing;
    }
}
