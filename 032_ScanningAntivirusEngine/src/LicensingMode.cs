namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Перечисляет допустимые режимы лицензирования движка.
	/// </summary>
	public enum LicensingMode
	{
		/// <summary>
		/// Используется стандартная лицензия.
		/// </summary>
		Standard,

		/// <summary>
		/// Используется 'облегченная' лицензия.
		/// </summary>
		Simple,
	}
}
