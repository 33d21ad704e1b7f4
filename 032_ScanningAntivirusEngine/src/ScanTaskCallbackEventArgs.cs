using System;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, возбужденного в результате наступления события в ходе выполнения проверки.
	/// </summary>
	internal class ScanTaskCallbackEventArgs : EventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.ScanTaskCallbackEventArgs" />.
		/// </summary>
		/// <param name="eventCode">Код события.</param>
		/// <param name="parameter1">Параметр, переданный для дальнейшей обработки события.</param>
		/// <param name="parameter2">Дополнительный параметр, переданный для дальнейшей обработки события.</param>
		/// <param name="objectName">Имя проверенного объекта.</param>
		/// <param name="virusName">Имя обнаруженого вируса. Имеет смысл, только если событие возникло в связи с обнаружением вируса.</param>
		/// <param name="objectId">Уникальный идентификатор объекта перехвата.</param>
		/// <param name="monitorId">Уникальный идентификатор перехвата.</param>
		/// <param name="context">Пользовательский объект, ассоциированный с проверкой.</param>
		public ScanTaskCallbackEventArgs(CallbackEventType eventCode, uint parameter1, uint parameter2, string objectName, string virusName, uint objectId, uint monitorId, IntPtr context)
		{
			// Continue is the default reply when no handler changes Result.
			Result = CallbackResult.Ok;
			EventCode = eventCode;
			Parameter1 = parameter1;
			Parameter2 = parameter2;
			ObjectName = objectName;
			VirusName = virusName;
			ObjectId = objectId;
			MonitorId = monitorId;
			Context = context;
		}

		/// <summary>
		/// Возвращает код события.
		/// </summary>
		public CallbackEventType EventCode
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает параметр, переданный для дальнейшей обработки события.
		/// </summary>
		public uint Parameter1
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает дополнительный параметр, переданный для дальнейшей обработки события.
		/// </summary>
		public uint Parameter2
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает имя проверенного объекта.
		/// </summary>
		public string ObjectName
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает имя обнаруженного вируса. Непустая строка формируется только если событие наступило в связи с обнаружением вируса.
		/// </summary>
		public string VirusName
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает уникальный идентификатор объекта перехвата.
		/// </summary>
		public uint ObjectId
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает уникальный идентификатор перехвата.
		/// </summary>
		public uint MonitorId
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает пользовательский объект, ассоциированный с проверкой.
		/// </summary>
		public IntPtr Context
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает или устанавливает результат обработки события.
		/// </summary>
		public CallbackResult Result
		{
			get;
			set;
		}
	}
}
