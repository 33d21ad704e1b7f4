using Enterprise.Common.Utilities;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Перечисляет допустимые действия, совершаемые над зараженным объектом.
	/// </summary>
	[EnumMappingType(typeof(CallbackResult))]
	public enum ThreatReactionType
	{
		/// <summary>
		/// Отменить проверку.
		/// </summary>
		[EnumMapping(CallbackResult.CancelObjectOnly)]
		Cancel,

		/// <summary>
		/// Вылечить.
		/// </summary>
		[EnumMapping(CallbackResult.Disinfect)]
		Clean,

		/// <summary>
		/// Удалить.
		/// </summary>
		[EnumMapping(CallbackResult.Delete)]
		Delete,

		/// <summary>
		/// Попытаться вылечить. В случае neуспеха - удалить.
		/// </summary>
		[EnumMapping(CallbackResult.DisinfectOrDelete)]
		ClearOrDelete,

		/// <summary>
		/// Не принимать никаких действий.
		/// </summary>
		[EnumMapping(CallbackResult.Deny)]
		Deny,

		/// <summary>
		/// Не принимать никаких действий и закрыть проверяемое соединение.
		/// </summary>
		[EnumMapping(CallbackResult.Terminate)]
		Terminate,
	}
}
