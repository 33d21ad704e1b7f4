/*
 * Code-behind for the schedule view; it only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Schedule.View
{
	public sealed partial class Schedule
	{
		public Schedule()
		{
			InitializeComponent();
		}
	}
}
