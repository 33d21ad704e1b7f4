/*
 * Holds an hour with an optional meridiem marker, checks the hour range when constructed, and
 * prints the hour and marker separated by a space.
 */
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Helpers {
	public struct HoursAndMeridiem {
		public HoursAndMeridiem(int hours, string meridiem) : this() {
			Validate(hours, meridiem);

			Hours = hours;
			Meridiem = meridiem;
		}

		public int Hours { get; private set; }
		public string Meridiem { get; private set; }

		public override string ToString() {
			return string.Format("{00} {1}", Hours, Meridiem);
		}

		/// <summary>
		/// A null or empty meridiem means a 24-hour value, so 0 to 23 is accepted. Any other
		/// meridiem text, whatever it says, limits hours to 1 to 12. For example, (0, "AM") is
		/// rejected while (0, null) is accepted.
		/// </summary>
		private static void Validate(int hours, string meridiem) {
			if(string.IsNullOrEmpty(meridiem)) {
				Guard.ArgumentInRange(hours, "hours", 0, 23);
			}
			else {
				Guard.ArgumentInRange(hours, "hours", 1, 12);
			}
		}
	}
}
