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
		[EnumMapping(CallbackResult.CancelObject)]
		Cancel,

		/// <summary>
		/// Вылечить.
		/// </summary>
		[EnumMapping(CallbackResult.CleanObject)]
		Clean,

		/// <summary>
		/// Удалить.
		/// </summary>
		[EnumMapping(CallbackResult.DeleteObject)]
		Delete,

		/// <summary>
		/// Попытаться вылечить. В случае neуспеха - удалить.
		/// </summary>
		[EnumMapping(CallbackResult.CleanDeleteObject)]
		ClearOrDelete,

		/// <summary>
		/// Не принимать никаких действий.
		/// </summary>
		[EnumMapping(CallbackResult.DenyAction)]
		Deny,

		/// <summary>
		/// Не принимать никаких действий и закрыть проверяемое соединение.
		/// </summary>
		[EnumMapping(CallbackResult.TerminateProcess)]
		Terminate,
	}
}
