using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, наступающего в случае обнаружения угрозы, для реагирования на которую в информации о проверке задавался режим <see cref="T:Scanning.Antivirus.Engine.CleaningMode.AskUser" />.
	/// </summary>
	public class ThreatReactionRequestEventArgs : ThreatDetectedEventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.ThreatReactionRequestEventArgs" />.
		/// </summary>
		/// <param name="objectName">Имя проверенного объекта, в котором была найдена угроза.</param>
		/// <param name="threatName">Имя найденной угрозы.</param>
		/// <param name="threatType">Сформированный типизированный вердикт, разрешающий угрозу.</param>
		/// <param name="threatDanger">Класс угрозы.</param>
		public ThreatReactionRequestEventArgs(string objectName, string threatName, DetectType threatType, DetectDanger threatDanger)
			: base(objectName, threatName, threatType, threatDanger)
		{
		}

		/// <summary>
		/// Возвращает или устанавливает действие, предпринимаемое над зараженным объектом.
		/// </summary>
		public ThreatReactionType Reaction
		{
			// Reaction starts as Cancel, the first member of the enumeration, which maps to
			// CancelObjectOnly. That is the reply sent if no handler sets it.
			get;
			set;
		}
	}
}
