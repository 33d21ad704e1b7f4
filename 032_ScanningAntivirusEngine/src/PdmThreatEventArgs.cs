using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, связанного с обнаружением угроз через нетраванные методы блокирования (в том числе, детекторами аномального программного обеспечения (PDM)).
	/// </summary>
	public class PdmThreatEventArgs : ScanEventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.PdmThreatEventArgs" />.
		/// </summary>
		/// <param name="objectName">Имя проверенного объекта, в котором была найдена угроза.</param>
		/// <param name="action">Действие, инициировавшее событие <see cref="Scanning.Antivirus.Engine.IPdmEvents.NetworkWormDetected" /> и прочие.</param>
		public PdmThreatEventArgs(string objectName, PdmActions action)
			: base(objectName)
		{
			// Stored as given; the constructor does not check the value against the defined
			// members of the enumeration.
			Action = action;
		}

		/// <summary>
		/// Возвращает действие, выполняемое обнаруженной в ходе проверки угрозой.
		/// </summary>
		public PdmActions Action
		{
			get;
			private set;
		}
	}
}
