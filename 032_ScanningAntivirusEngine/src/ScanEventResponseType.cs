using Enterprise.Common.Utilities;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Планируемое действие по обработке события.
	/// </summary>
	[EnumMappingType(typeof(CallbackResult))]
	public enum ScanEventResponseType
	{
		/// <summary>
		/// Не совершать никакое действие.
		/// </summary>
		[EnumMapping(CallbackResult.Ok)]
		Nothing,

		/// <summary>
		/// Отменить только текущий объект.
		/// </summary>
		[EnumMapping(CallbackResult.CancelObject)]
		CancelObject,

		/// <summary>
		/// Отменить всю задачу.
		/// </summary>
		[EnumMapping(CallbackResult.CancelAll)]
		CancelAll,
	}
}
