using System;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет функциональность, общую для перехватчиков.
	/// </summary>
	public interface IMonitor<T> : IScanningEvents, IUnknownEvent, IDisposable where T : MonitorSettings, new()
	{
		/// <summary>
		/// Возвращает или устанавливает настройки перехватчика.
		/// </summary>
		T Settings
		{
			// The settings type must have a public parameterless constructor.
			get;
			set;
		}
	}
}
