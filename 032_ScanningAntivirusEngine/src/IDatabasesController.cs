using System;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Определяет контракт управления базами данных сигнатур вредоносного ПО.
	/// </summary>
	public interface IDatabasesController
	{
		/// <summary>
		/// Возвращает или устанавливает путь к папке, содержащей базы данных сигнатур вредоносного ПО.
		/// </summary>
		string DatabasesPath
		{
			// Reading and setting this path act on the engine's signature databases.
			get;
			set;
		}

		/// <summary>
		/// Возвращает количество записей о вредоносных объектах.
		/// </summary>
		int NumberOfRecord
		{
			get;
		}

		/// <summary>
		/// Возвращает дату и время выпуска баз данных вредоносного ПО.
		/// </summary>
		DateTime BasesIssueDate
		{
			// This is the release date of the loaded databases, not the time they were loaded.
			get;
		}

		/// <summary>
		/// Возвращает или устанавливает значение, определяющее, разрешена ли автоматическая перезагрузка баз данных вредоносного ПО.
		/// </summary>
		bool AutomaticReloadEnabled
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает категорию вредоносного объекта по его имени.
		/// </summary>
		/// <param name="threatName">Имя угрозы.</param>
		string GetCategory(string threatName);

		/// <summary>
		/// Перезагружает базы данных вредоносного ПО.
		/// </summary>
		void ReloadBases();

		/// <summary>
		/// Возникает перед перезагрузкой баз данных вредоносного ПО.
		/// </summary>
		event EventHandler DatabasesReloading;

		/// <summary>
		/// Возникает по окончанию перезагрузки баз данных вредоносного ПО.
		/// </summary>
		event EventHandler DatabasesReloaded;
	}
}
