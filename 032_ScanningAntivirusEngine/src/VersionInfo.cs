namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Структура, инкапсулирующая информацию о версии модуля.
	/// </summary>
	public struct VersionInfo
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.VersionInfo"/>.
		/// </summary>
		/// <param name="field1">Старший байт версии.</param>
		/// <param name="field2">Старший байт подверсии.</param>
		/// <param name="field3">Младший байт версии.</param>
		/// <param name="field4">Младший байт подверсии.</param>
		public VersionInfo(uint field1, uint field2, uint field3, uint field4)
			: this()
		{
			Field1 = field1;
			Field2 = field2;
			Field3 = field3;
			Field4 = field4;
		}

		/// <summary>
		/// Возвращает старший байт версии.
		/// </summary>	
		public uint Field1
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает старший байт подверсии.
		/// </summary>	
		public uint Field2
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает младший байт версии.
		/// </summary>	
		public uint Field3
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает младший байт подверсии.
		/// </summary>	
		public uint Field4
		{
			get;
			private set;
		}
	}
}
