/*
 * Holds a two-way map between enum values and display strings, filled by subclasses. It is used to
 * show a value and to parse the chosen text back.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	public abstract class CustomEnumValueLocalizer<T> : IEnumValueLocalizer<T> where T : struct
	{
		private Dictionary<T, string> LocalizationMap { get; set; }

		protected CustomEnumValueLocalizer()
		{
			LocalizationMap = new Dictionary<T, string>();
		}

		public string GetLocalizedString(T enumerationValue)
		{
			// An unmapped value throws KeyNotFoundException.
			return LocalizationMap[enumerationValue];
		}

		public T GetValueFromLocalizedString(string localizedString)
		{
			// Compares strings exactly; text with no entry makes First throw.
			return LocalizationMap.First(pair => pair.Value == localizedString).Key;
		}

		protected void AddEntryToLocalizationMap(T value, string localizedName)
		{
			// Display strings must be unique so the reverse lookup is unambiguous. A repeated enum
			// value is rejected by Dictionary.Add.
			Guard.CheckFalse(LocalizationMap.ContainsValue(localizedName),
				"Localized name '" + localizedName + "' has already been used in " + typeof (T) + " for another entry.");

			LocalizationMap.Add(value, localizedName);
		}
	}
}
