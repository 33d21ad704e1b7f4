using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	/// <summary>
	/// Maps enum values to display strings and back. T is a struct so that it can be used for
	/// enums.
	/// </summary>
	[CLSCompliant(true)]
	public interface IEnumValueLocalizer< T > where T : struct
	{
		/// <summary>
		/// Gets a localized version of the enumeration value for use in UI.
		/// </summary>
		/// <param name="enumerationValue">The enumeration value to localize.</param>
		/// <returns>A localized string appropriate for display in UI.</returns>
		string GetLocalizedString(T enumerationValue);

		/// <summary>
		/// Reveses localization, that is transforms a localized string to its corresponding enum value.
		/// </summary>
		/// <param name="localizedString">The localized string.</param>
		/// <returns>Returned enumerated value.</returns>
		T GetValueFromLocalizedString(string localizedString);
	} //IEnumValueLocalizer
}
