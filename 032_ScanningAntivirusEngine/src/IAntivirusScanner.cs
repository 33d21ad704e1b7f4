using System;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Определяет методы для проверки объектов на вирусы.
	/// </summary>
	public interface IAntivirusScanner
	{
		/// <summary>
		/// Создает новую задачу проверки COM-потока.
		/// </summary>
		/// <param name="stream">Проверяемый объект.</param>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <returns>Созданная задача проверки.</returns>
		IAntivirusScanningTask CreateScanComStreamTask(IStream stream, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);

		/// <summary>
		/// Создает новую задачу проверки файла.
		/// </summary>
		/// <param name="filePath">Путь к файлу.</param>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <returns>Созданная задача проверки.</returns>
		IAntivirusScanningTask CreateScanFileTask(string filePath, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);

		/// <summary>
		/// Создает новую задачу проверки критической области.
		/// </summary>
		/// <param name="criticalArea">Расположение критической области.</param>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <returns>Созданная задача проверки.</returns>
		IAntivirusScanningTask CreateScanCriticalAreaTask(CriticalAreaType criticalArea, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);

		/// <summary>
		/// Создает новую задачу проверки региона памяти.
		/// </summary>
		/// <param name="pointer">Указатель на проверяемую область памяти.</param>
		/// <param name="size">Размер проверяемой области памяти.</param>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <returns>Созданная задача проверки.</returns>
		IAntivirusScanningTask CreateScanMemoryTask(IntPtr pointer, int size, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);

		/// <summary>
		/// Создает новую задачу проверки произвольного объекта.
		/// </summary>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <returns>Созданная задача проверки.</returns>
		IAntivirusScanChunkTask CreateScanChunksTask(int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode);

		/// <summary>
		/// Возвращает или устанавливает размер очереди задач проверки.
		/// </summary>
		int QueueLength
		{
			// The queue length limits how many scan tasks can wait at once.
			get;
			set;
		}
	}
}
