/*
 * Code-behind for the schedule specification view; it only loads its markup.
 */
#pragma warning disable 1591
namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.View
{
	public sealed partial class ScheduleSpecification
	{
		public ScheduleSpecification()
		{
			InitializeComponent();
		}
	}
}
#pragma warning restore 1591
