/*
 * A content control that lays out exactly like its base but writes the inputs and results of each
 * measure and arrange pass to the trace listeners, tagged with the control's Name.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Ui.Mmc.Controls
{
    public class LayoutTracer : ContentControl
    {
        protected override Size MeasureOverride(Size constraint)
        {
            Size result = base.MeasureOverride(constraint);

            // DesiredSize still holds the value from the previous measure pass here; WPF updates
            // it from this result only after MeasureOverride returns.
            Trace.WriteLine(String.Format("[MeasureOverride]\tLayout Tracer Name={0}; constraint={1}; DesiredSize={2}; result={3}", Name, constraint, DesiredSize ,result));
            return result;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            Size result = base.ArrangeOverride(arrangeBounds);

            Trace.WriteLine(String.Format("[ArrangeOverride]\tLayout Tracer Name={0}; arrangeBounds={1}; Arranged Size={2}", Name, arrangeBounds, result));
            return result;
        }
    }
}
