using System;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;
using Scanning.Antivirus.Engine.Interop.Facade;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Реализует задачу проверки COM-потока.
	/// </summary>
	internal class ComStreamScanTask : ScanTask
	{
		/// <summary>
		/// The COM stream is kept for the task's whole life and passed to the engine each time a
		/// scan starts.
		/// </summary>
		private readonly IStream _stream;

		/// <summary>
		/// Создаёт новый экземпляр класса <see cref="Scanning.Antivirus.Engine.ComStreamScanTask" />.
		/// </summary>
		/// <param name="nativeAntivirus">Native-интерфейс, инкапсулирующий функциональность антивирусного движка.</param>
		/// <param name="subscriber">Subscriber-интерфейс, управляющий ассоциированием событий, связанных с задачей сканирования, с объектами .NET.</param>
		/// <param name="stream">Проверяемый объект.</param>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		public ComStreamScanTask(INativeAntivirus nativeAntivirus, IEventSubscriber subscriber, IStream stream, int scanPriority, TimeSpan timeout, CleaningMode cleaningMode, ScanningMode scanningMode)
			: base(nativeAntivirus, subscriber, scanPriority, timeout, cleaningMode, scanningMode)
		{
			// A null stream fails at construction, not later when the scan starts.
			_stream = Guard.GetNotNull(stream, "stream");
		}

		/// <summary>
		/// Управляемая оболочка-обработчик native-метода, вызываемого для запуска проверки.
		/// </summary>
		/// <param name="scanPriority">Приоритет проверки.</param>
		/// <param name="scanningMode">Тип проверки.</param>
		/// <param name="cleaningMode">Режим обеззараживания.</param>
		/// <param name="timeout">Время ожидания.</param>
		/// <param name="context">Пользовательский объект, ассоциированный с проверкой.</param>
		/// <param name="objectId">Уникальный идентификатор проверяемого объекта.</param>
		/// <param name="result">Результат проверки.</param>
		protected override int ScanMethod(uint scanPriority, ScanningMode scanningMode, CleaningMode cleaningMode, uint timeout, IntPtr context, out uint objectId, IntPtr result)
		{
			// The engine's return code goes back unchanged, and the caller decides how to treat a
			// nonzero value.
			return NativeAntivirus.ScanStream(_stream, scanPriority, scanningMode, cleaningMode, timeout, context, out objectId, result);
		}
	}
}
