using System;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Определяет методы для осуществления проверки объекта на вирусы.
	/// </summary>
	public interface IAntivirusScanningTask : IScanningTaskEvents, IScanningEvents, IUnknownEvent
	{
		/// <summary>
		/// Запускает проверку, ожидает ее завершения и возвращает результат проверки.
		/// </summary>
		Interop.ScanResult Scan();

		/// <summary>
		/// Запускает проверку объекта на вирусы.
		/// </summary>
		/// <param name="asyncCallback">Колбэк, вызывающийся по завершении проверки.</param>	
		IAsyncResult BeginScan(AsyncCallback asyncCallback);

		/// <summary>
		/// Ожидает окончания проверки и возвращает ее результат.
		/// </summary>
		/// <param name="asyncResult">Asynchronous-результат, возвращенный процедурай запуска проверки.</param>
		/// <returns>Результат проверки, или <code>null</code>, если проверка была отменена.</returns>
		Interop.ScanResult EndScan(IAsyncResult asyncResult);

		/// <summary>
		/// Отменяет текущую проверку.
		/// </summary>
		void CancelScan();
	}
}
