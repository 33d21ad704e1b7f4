using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, наступающего при обнаружении угрозы в ходе проверки.
	/// </summary>
	public class ThreatDetectedEventArgs : ScanEventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.ThreatDetectedEventArgs" />.
		/// </summary>
		/// <param name="objectName">Имя проверенного объекта, в котором была найдена угроза.</param>
		/// <param name="threatName">Имя найденной угрозы.</param>
		/// <param name="threatType">Сформированный типизированный вердикт, разрешающий угрозу.</param>
		/// <param name="threatDanger">Класс угрозы.</param>
		public ThreatDetectedEventArgs(string objectName, string threatName, DetectType threatType, DetectDanger threatDanger)
			: base(objectName)
		{
			// A null threat name is rejected; the object name is handled by the base class.
			ThreatName = Guard.GetNotNull(threatName, "threatName");
			// The type and danger values are stored exactly as they came from the engine.
			ThreatType = threatType;
			ThreatDanger = threatDanger;
		}

		/// <summary>
		/// Возвращает имя угрозы.
		/// </summary>
		public string ThreatName
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает типизированный вердикт, разрешающий угрозу.
		/// </summary>
		public DetectType ThreatType
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает класс угрозы.
		/// </summary>
		public DetectDanger ThreatDanger
		{
			get;
			private set;
		}
	}
}
