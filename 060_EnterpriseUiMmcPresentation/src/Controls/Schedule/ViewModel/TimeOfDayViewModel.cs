/*
 * Binds a schedule's time of day as a TimeSpan, reading and writing it through the model's
 * GetTimeOfDay and SetTimeOfDay.
 */
using System;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.ViewModel
{
	public sealed class TimeOfDayViewModel : ModelBasedViewModel<IDayTimeDefinedSchedule>
	{
		public TimeSpan Value
		{
			get { return Model.GetTimeOfDay(); }
			set
			{
				Model.SetTimeOfDay(value);
				InvokePropertyChanged(() => Value);
			}
		}
	}
}
