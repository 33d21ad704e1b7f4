using System;
using System.Collections.Generic;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Определяет методы для управления антивирусным движком.
	/// </summary>
	public interface IAntivirusEngine : IDisposable, IAntivirusScanner, IFileMonitorFactory, IWebMonitorFactory, IPop3MonitorFactory, ISmtpMonitorFactory, IPdmMonitorFactory, IDatabasesController, IUnknownEvent
	{
		/// <summary>
		/// Возвращает сведения о версии движка.
		/// </summary>
		VersionInfo Version
		{
			get;
		}

		/// <summary>
		/// Возвращает сведения о лицензии.
		/// </summary>
		LicenseInfo LicenseInfo
		{
			get;
		}

		/// <summary>
		/// Возвращает или устанавливает относительный или абсолютный путь к папке временных файлов.
		/// </summary>
		string TempFolder
		{
			get;
			// A relative or an absolute path is accepted.
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает количество одновременно работающих проверщиков.
		/// Этот параметр имеет смысл только если режим работы движка отличен от <see cref="F:Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>, в этот параметр можно не заглядывать.
		/// </summary>
		int ScannersCount
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает количество потоков, использующихся внутри проверщиков.
		/// </summary>
		int ThreadCount
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает максимальную глубину вложенности проверяемых объектов.
		/// </summary>
		int MaxDepth
		{
			// When objects nest deeper than this, ScanDepthExceeded is raised.
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает значение, задающее, должны ли генерироваться события прогресса о ходе проверки. Значение по умолчанию - <code>false</code>.
		/// </summary>
		/// <remarks>
		/// Важно отметить, что включенная опция генерации событий прогресса существенно снижает производительность процедур проверки.
		/// </remarks>
		bool ProgressEventsEnabled
		{
			// Progress events slow scanning noticeably, so they are off by default.
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает размер первого буфера, используемого для сканирования. Значение по умолчанию - (0x8000 - движок может изменять значение).
		/// </summary>
		int FirstBytesBufferSize
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает интервал между событиями прогресса проверки.
		/// </summary>
		TimeSpan ProgressCallbackInterval
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает или устанавливает уровень загрузки процессора, при превышении которого движок уступает ресурсы.
		/// </summary>
		int ConcedeResourcesCpuLoadLevel
		{
			get;
			set;
		}

		/// <summary>
		/// Возвращает коллекцию процессов, являющихся доверенными с точки зрения PDM.
		/// </summary>
		ICollection<TrustedProcess> TrustedProcesses
		{
			// Adding to or removing from this collection also changes the engine's own list.
			// Adding the same instance twice is ignored.
			get;
		}
	}
}
