/*
 * Logs every engine event of a scanning task, with one enum value per event and one handler per
 * value. EnableScanEventsLogging builds a TaskLogger that subscribes a lambda to each event. Every
 * handler formats the event args and passes them, with the matching enum value, to Write. Write
 * prefixes the event name and sends the line to the component logger along with that enum value.
 */
namespace Enterprise.Scanning.Antivirus.Logging
{
	#region using directives

	using System;
	using Common;
	using Common.Logging;
	using global::Scanning.Antivirus.Engine;
	using global::Scanning.Antivirus.Engine.Interop;

	#endregion

	/// <summary>
	/// Each member matches exactly one subscribed event, and its name is printed into the log
	/// message, so renaming a member changes the logged text.
	/// </summary>
	public enum TaskEventType
	{
		ActionOnThreatRequesting,
		CurabitityVerdict,
		ErrorOccured,
		ObjectCleaningFailed,
		ObjectDeleted,
		ObjectDisinfected,
		ObjectFoundToBeArchived,
		ObjectFoundToBeClean,
		ObjectFoundToBeCorrupted,
		ObjectFoundToBeEncrypted,
		ObjectFoundToBeMailbase,
		ObjectFoundToBePacked,
		ObjectFoundToBePasswordProtected,
		ObjectNewSize,
		PasswordRequesting,
		RawDataSupplied,
		ScanDepthExceeded,
		ScanResultReported,
		ThreatDetected,
		ThreatDetecting,
		ThreatSuspected,
		UnknownEventOccured,
		ObjectScanInProgress,
		ObjectScanningStarted,
	}

	public sealed class TaskLogger
	{
		#region Fields (1)

		private readonly IComponentLogger<TaskEventType> _logger;

		#endregion Fields

		#region Constructors (1)
		/// <summary>
		/// Private, so EnableScanEventsLogging is the only way in; subscribes to the 22 base
		/// scanning events and the 2 task-specific events of the same source.
		/// </summary>
		private TaskLogger(IScanningTaskEvents eventSource, IComponentLogger<TaskEventType> logger)
		{
			_logger = logger;

			SubscribeToScanningEvents(eventSource);
			SubscribeToScanningTaskEvents(eventSource);
		}

		#endregion Constructors

		#region Methods (4)

		#region Public methods (1)

		public static void EnableScanEventsLogging(IScanningTaskEvents eventSource, IComponentLogger<TaskEventType> logger)
		{
			AdvancedGuard.CheckValuesNotNull(eventSource, logger);

			// The instance is not stored; the subscribed lambdas call Write on it, so the event
			// source keeps it alive as long as it holds those handlers, and nothing here
			// unsubscribes. Calling this twice on one source logs each event twice.
			new TaskLogger(eventSource, logger);
		}

		#endregion Public methods


		#region Private methods (3)
		/// <summary>
		/// Takes the source as IScanningEvents, which IScanningTaskEvents extends; the sender
		/// argument is ignored and only the formatted event args are logged.
		/// </summary>
		private void SubscribeToScanningEvents(IScanningEvents eventSource)
		{
			eventSource.ActionOnThreatRequesting += (_, eventArgs) => Write(TaskEventType.ActionOnThreatRequesting,
				eventArgs.ToFormattedString());

			eventSource.CurabitityVerdict += (_, eventArgs) => Write(TaskEventType.CurabitityVerdict,
				eventArgs.ToFormattedString());

			eventSource.ErrorOccured += (_, eventArgs) => Write(TaskEventType.ErrorOccured,
				eventArgs.ToFormattedString());

			eventSource.ObjectCleaningFailed += (_, eventArgs) => Write(TaskEventType.ObjectCleaningFailed,
				eventArgs.ToFormattedString());

			eventSource.ObjectDeleted += (_, eventArgs) => Write(TaskEventType.ObjectDeleted,
				eventArgs.ToFormattedString());

			eventSource.ObjectDisinfected += (_, eventArgs) => Write(TaskEventType.ObjectDisinfected,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBeArchived += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBeArchived,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBeClean += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBeClean,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBeCorrupted += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBeCorrupted,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBeEncrypted += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBeEncrypted,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBeMailbase += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBeMailbase,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBePacked += (_, eventArgs) => Write(TaskEventType.ObjectFoundToBePacked,
				eventArgs.ToFormattedString());

			eventSource.ObjectFoundToBePasswordProtected += (_, eventArgs) =>
															Write(TaskEventType.ObjectFoundToBePasswordProtected,
				eventArgs.ToFormattedString());

			eventSource.ObjectNewSize += (_, eventArgs) => Write(TaskEventType.ObjectNewSize,
				eventArgs.ToFormattedString());

			eventSource.PasswordRequesting += (_, eventArgs) => Write(TaskEventType.PasswordRequesting,
				eventArgs.ToFormattedString());

			eventSource.RawDataSupplied += (_, eventArgs) => Write(TaskEventType.RawDataSupplied,
				eventArgs.ToFormattedString());

			eventSource.ScanDepthExceeded += (_, eventArgs) => Write(TaskEventType.ScanDepthExceeded,
				eventArgs.ToFormattedString());

			eventSource.ScanResultReported += (_, eventArgs) => Write(TaskEventType.ScanResultReported,
				eventArgs.ToFormattedString());

			eventSource.ThreatDetected += (_, eventArgs) => Write(TaskEventType.ThreatDetected,
				eventArgs.ToFormattedString());

			eventSource.ThreatDetecting += (_, eventArgs) => Write(TaskEventType.ThreatDetecting,
				eventArgs.ToFormattedString());

			eventSource.ThreatSuspected += (_, eventArgs) => Write(TaskEventType.ThreatSuspected,
				eventArgs.ToFormattedString());

			eventSource.UnknownEventOccured += (_, eventArgs) => Write(TaskEventType.UnknownEventOccured,
				eventArgs.ToFormattedString());
		}

		/// <summary>
		/// Covers the two events declared beyond the base set; senders are ignored here too.
		/// </summary>
		private void SubscribeToScanningTaskEvents(IScanningTaskEvents events)
		{
			events.ObjectScanInProgress += (sender, e) => Write(TaskEventType.ObjectScanInProgress,
				e.ToFormattedString());

			events.ObjectScanningStarted += (sender, e) => Write(TaskEventType.ObjectScanningStarted,
				e.ToFormattedString());
		}

		/// <summary>
		/// The enum value formats as its name. For example, a ThreatDetected event whose args
		/// format as X is written as Event="ThreatDetected" X, together with
		/// TaskEventType.ThreatDetected.
		/// </summary>
		private void Write(TaskEventType eventType, String eventValue)
		{
			string message = String.Format(
				"Event=\"{0}\" {1}",
				eventType,
				eventValue);

			_logger.Write(message, eventType);
		}

		#endregion Private methods

		#endregion Methods
	}
}
