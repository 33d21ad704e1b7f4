namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, сообщающего о том, что в ходе проверки встречен защищённый паролем объект.
	/// </summary>
	public class PasswordRequestingEventArgs : ScanEventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.PasswordRequestingEventArgs" />.
		/// </summary>
		/// <param name="objectName">Имя проверяемого объекта, защищенного паролем.</param>
		public PasswordRequestingEventArgs(string objectName)
			: base(objectName)
		{
		}

		/// <summary>
		/// Возвращает или устанавливает значение, задающее пароль.
		/// </summary>
		public string Password
		{
			get;
			// Starts as null; it is filled in only if a handler sets it.
			set;
		}
	}
}
