using System;
using Enterprise.Common.Utilities;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Перечисляет допустимые режимы работы антивирусного движка.
	/// </summary>
	[Flags, EnumMappingType(typeof(ScannerHostAndEngineType))]
	public enum AntivirusEngineType
	{
		/// <summary>
		/// Антивирус.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineAntivirus)]
		Antivirus = 0,

		/// <summary>
		/// Антивирус с возможностью проверки веб-объектов.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineAntivirus | ScannerHostAndEngineType.EngineWebAntivirus)]
		AntivirusPlusWeb,

		/// <summary>
		/// Алгоритмический антивирус (использует алгоритм сканирования со старыми записями в files.rtd).
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineAntivirusOld)]
		OldAntivirus,

		/// <summary>
		/// Алгоритмический антивирус с возможностью проверки веб-объектов.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineAntivirusOld | ScannerHostAndEngineType.EngineWebAntivirus)]
		OldAntivirusPlusWeb,

		/// <summary>
		/// Эвристический анализатор.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineHeuristic)]
		Heuristic,

		/// <summary>
		/// Эвристический анализатор с возможностью проверки веб-объектов.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineHeuristic | ScannerHostAndEngineType.EngineWebAntivirus)]
		HeuristicPlusWeb,

		/// <summary>
		/// Подсистема сканирования HTTP-трафика, предотвращающая проникновение вредоносного ПО через скачиваемый веб-контент через протоколы HTTP, POP3, FTP, SMTP.<br />
		/// При использовании данного режима обнаружение угроз невозможно. Недопустимо использование этого режима со всеми функциями сканирования файлов, так как в этом случае файлы, скачиваемые через браузер, не будут проверяться на вирусы. Поэтому этот режим используется с настройками сканирования, когда будет использоваться только проверка веб-объектов.
		/// </summary>
		[EnumMapping(ScannerHostAndEngineType.EngineWebAntivirus)]
		OnlyWebAntivirus,

		// The full scan of the out-of-process scanner: the antivirus engine with its heuristics.
		[EnumMapping(ScannerHostAndEngineType.EngineAntivirus | ScannerHostAndEngineType.EngineHeuristic)]
		ETM_FullScan,
	}
}
