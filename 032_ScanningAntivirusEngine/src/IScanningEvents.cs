using System;
using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Предоставляет доступ к событиям, возбуждаемым в ходе выполнения задачи проверки.
	/// </summary>
	public interface IScanningEvents : IUnknownEvent
	{
		/// <summary>
		/// Возникает в связи с тем, что был получен вердикт о проавильно/коррутности одного из проверяемых объектов.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<ScanResult>> ScanResultReported;

		/// <summary>
		/// Возникает в связи, с тем, что задача проверки выгружает логические потоки данных, порожденные в ходе проверки.
		/// </summary>
		event EventHandler<RawDataEventArgs> RawDataSupplied;

		/// <summary>
		/// Возникает в связи с ошибкой, возникшей в процессе проверки.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<int>> ErrorOccured;

		/// <summary>
		/// Возникает в связи с тем, что вложенность проверяемых объектов превысила заданный максимум.
		/// </summary>
		event EventHandler<ScanEventArgs> ScanDepthExceeded;

		/// <summary>
		/// Возникает в связи с тем, что попытка удалить обнаруженную угрозу (при наличии установленной опции удаления) оказалась неудачной.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectCleaningFailed;

		/// <summary>
		/// Возникает в связи с тем, что проверяемый объект или его часть были признаны опасными, и до их проверки или обеззараживания дошло дело.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectDeleted;

		/// <summary>
		/// Возникает в связи с тем, что проверяемый объект, в котором ранее была обнаружена угроза, успешно обеззаражен.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectDisinfected;

		/// <summary>
		/// Возникает в связи с тем, что в результате проверки объект был признан чистым (не содержащим угроз).
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectFoundToBeClean;

		/// <summary>
		/// Возникает в связи с тем, что в результате проверки объект был признан мэйлбейсом.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectFoundToBeMailbase;

		/// <summary>
		/// Возникает в связи с тем, что обнаруженная в проверяемом объекте угроза успешно вылечена, и объект успешно подучел новое имя и размер.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<int>> ObjectNewSize;

		/// <summary>
		/// Возникает в связи с тем, что в качестве проверяемого объекта был встречен упакованный файл.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<string>> ObjectFoundToBePacked;

		/// <summary>
		/// Возникает в связи с тем, что в качестве проверяемого объекта был встречен архивный файл.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<string>> ObjectFoundToBeArchived;

		/// <summary>
		/// Возникает в связи с тем, что в качестве проверяемого объекта был встречен поврежденный файл.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectFoundToBeCorrupted;

		/// <summary>
		/// Возникает в связи с тем, что в качестве проверяемого объекта был встречен зашифрованный объект.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectFoundToBeEncrypted;

		/// <summary>
		/// Возникает в связи с тем, что в качестве проверяемого объекта был встречен парольно-защищённый объект.
		/// </summary>
		event EventHandler<ScanEventArgs> ObjectFoundToBePasswordProtected;

		/// <summary>
		/// Возникает в связи с тем, что в результате проверки обнаружена угроза, и завершено сканирование объекта, ее содержащего, выделен тип угрозы, и сформирован соответствующий вердикт.
		/// </summary>
		event EventHandler<OverloadedScanEventArgs<CurabilityVerdict>> CurabitityVerdict;

		/// <summary>
		/// Возникает в связи с тем, что в результате проверки обнаружена угроза, для реакции на которую в настройках загрузки задачи задан режим <see cref="Scanning.Antivirus.Engine.CleaningMode.AskUser"/>.
		/// </summary>
		event EventHandler<ThreatReactionRequestEventArgs> ActionOnThreatRequesting;

		/// <summary>
		/// Возникает в связи с тем, что в результате проверки обнаружена угроза.
		/// </summary>
		event EventHandler<ThreatDetectedEventArgs> ThreatDetected;

		/// <summary>
		/// Возникает перед обнаружением угрозы.
		/// </summary>
		event EventHandler<ThreatDetectedEventArgs> ThreatDetecting;

		/// <summary>
		/// Возникает в связи с тем, что в проверяемом объекте обнаружен подозрительный объект.
		/// </summary>
		event EventHandler<ThreatDetectedEventArgs> ThreatSuspected;

		/// <summary>
		/// Возникает в связи с тем, что в ходе проверки встречен защищённый паролем объект.
		/// </summary>
		event EventHandler<PasswordRequestingEventArgs> PasswordRequesting;
	}
}
